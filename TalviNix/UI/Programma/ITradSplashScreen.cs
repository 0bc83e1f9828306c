namespace TalviNix.UI.Programma;

/// <summary>
/// Het opstartscherm: toont de voortgang van het opstarten en meldingen daarbij.
/// </summary>
public interface ITradSplashScreen
{
    void UpdateMessage(string message);

    DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);

    DialogResult ShowMessageBox(string text, string caption);

    /// <summary>
    /// Voert de handeling uit op de thread van het startscherm.
    /// </summary>
    void Invoke(Action method);

    bool Disposing { get; }

    bool IsDisposed { get; }

    void Close();
}
