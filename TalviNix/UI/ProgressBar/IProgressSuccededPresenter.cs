/*
 * Contract for a presenter whose single operation displays a dialog.
 */
namespace TalviNix.UI.ProgressBar;

public interface IProgressSuccededPresenter
{
    void ShowDialog();
}
