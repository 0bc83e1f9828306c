using System.Windows.Forms;
using TalviNix.UI.Programma.Info.Model;

namespace TalviNix.UI.Programma.Info;

/// <summary>
/// Toont de informatie over het programma: product, versie, licentiehouder en helpdesk.
/// </summary>
public interface IInfoPresenter
{
    void ShowDialog(IWin32Window owner, InfoModel model);
}
