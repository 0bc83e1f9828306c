namespace TalviNix.Interfaces;

/// <summary>
/// Laat asynchrone code synchroon uitvoeren vanuit de (Windows Forms) UI-thread zonder vast te lopen.
/// </summary>
public interface IAsyncHelper
{
    void RunSync(Func<Task> taak);

    T RunSync<T>(Func<Task<T>> taak);
}
