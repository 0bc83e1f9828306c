using System.Windows.Forms;
using TalviNix.UI.Programma.Info.Model;

namespace TalviNix.UI.Programma.Info;

/// <summary>
/// Het venster met de informatie over het programma.
/// </summary>
public interface IInfoDialog
{
    void ToonGegevens(InfoModel model);

    DialogResult ShowDialog(IWin32Window owner);
}
