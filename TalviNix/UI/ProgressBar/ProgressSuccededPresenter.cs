using TalviNix.DependencyConfiguration;
using TalviNix.UI.Programma;

namespace TalviNix.UI.ProgressBar;

/// <summary>
/// Toont het venster na een geslaagde actualisatie; de koppeling toont het logboek van de actieve
/// begroting, waarin de gewijzigde regels staan.
/// </summary>
public class ProgressSuccededPresenter : IProgressSuccededPresenter
{
    private readonly IProgressBarDialogSucceeded _view = IoC.Resolve<IProgressBarDialogSucceeded>();

    public ProgressSuccededPresenter()
    {
        _view.OnClickedLink += (_, _) =>
        {
            _view.HideDialog();
            IoC.Resolve<ITradClient>()._ActiefTradRefChild?.CmLogboek(true);
        };
    }

    public void ShowDialog() => _view.Showing();
}
