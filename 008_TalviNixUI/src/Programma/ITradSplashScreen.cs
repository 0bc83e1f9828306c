namespace TalviNix.UI.Programma;

/// <summary>
/// Het opstartscherm: toont de voortgang van het opstarten en meldingen daarbij.
/// </summary>
public interface ITradSplashScreen
{
    void UpdateMessage(string message);

    DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);

    DialogResult ShowMessageBox(string text, string caption);
}
