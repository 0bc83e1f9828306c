/*
 * Contract for a dialog that can be shown, hidden, and raise link-click events.
 */
using System;

namespace TalviNix.UI.ProgressBar;

public interface IProgressBarDialogSucceeded
{
    void Showing();

    void HideDialog();

    event EventHandler<EventArgs> OnClickedLink;
}
