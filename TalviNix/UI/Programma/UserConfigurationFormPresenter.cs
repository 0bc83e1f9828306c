using System.Windows.Forms;
using TalviNix.Configuratie.Interfaces;

namespace TalviNix.UI.Programma
{
    /// <summary>
    /// Toont de programma-instellingen van de gebruiker (BTradInstellingenDlg), elke keer een
    /// nieuwe dialoog.
    /// </summary>
    public class UserConfigurationFormPresenter : IUserConfigurationFormPresenter
    {
        public DialogResult ShowForm(IWin32Window? owner)
        {
            using var dlg = new BTradInstellingenDlg();
            return dlg.ShowDialog(owner);
        }
    }
}
