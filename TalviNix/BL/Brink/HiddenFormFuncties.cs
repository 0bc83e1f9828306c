namespace TalviNix.BL.Brink;

/// <summary>
/// Hook through which the business layer waits for asynchronous work without blocking the screen;
/// the UI sets it at start-up (TalviNix.UI.BAssembly.Init).
/// </summary>
public static class HiddenFormFuncties
{
    public static Action<Func<Task>>? HiddenRunFunction { get; set; }
}
