using System.Windows.Forms;

namespace TalviNix.Configuratie.Interfaces;

/// <summary>
/// Shows the user's settings dialog.
/// </summary>
public interface IUserConfigurationFormPresenter
{
    DialogResult ShowForm(IWin32Window? owner);
}
