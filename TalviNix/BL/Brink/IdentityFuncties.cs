namespace TalviNix.BL.Brink;

/// <summary>
/// Hook through which the business layer gets the signed-in user's access token; the UI sets it at
/// start-up (TalviNix.UI.BAssembly.Init).
/// </summary>
public static class IdentityFuncties
{
    public static Func<string>? AccessTokenFunction { get; set; }
}
