using System.Windows.Forms;
using TalviNix.UI.Programma.Info.Model;

namespace TalviNix.UI.Programma.Info;

/// <summary>
/// Vult een nieuw informatievenster met het model en toont het modaal.
/// </summary>
public class InfoPresenter : IInfoPresenter
{
    private readonly IInfoDialog _dialog;

    public InfoPresenter(IInfoDialog dialog)
    {
        _dialog = dialog;
    }

    public void ShowDialog(IWin32Window owner, InfoModel model)
    {
        _dialog.ToonGegevens(model);
        _dialog.ShowDialog(owner);
    }
}
