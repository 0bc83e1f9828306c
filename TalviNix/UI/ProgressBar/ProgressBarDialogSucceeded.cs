/*
 * A fixed modal dialog with a message, a link that raises OnClickedLink, and an OK button. Showing
 * blocks in ShowDialog until the dialog closes, and HideDialog closes it.
 */
using System;
using System.Windows.Forms;

namespace TalviNix.UI.ProgressBar;

/// <summary>
/// Het venster na een geslaagde actualisatie van de artikelprijzen: een melding met een koppeling
/// naar het logboek.
/// </summary>
public class ProgressBarDialogSucceeded : Form, IProgressBarDialogSucceeded
{
    public ProgressBarDialogSucceeded()
    {
        Text = ProjectResources.TRIxtavo_artikelen_Actualiseren;
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Width = 400;
        Height = 150;

        var link = new LinkLabel { Text = ProjectResources.TRLogboek1, Dock = DockStyle.Top, Padding = new Padding(12) };
        // The link only raises OnClickedLink. What happens next is up to the subscriber, and with
        // no subscriber a click does nothing.
        link.LinkClicked += (_, _) => OnClickedLink?.Invoke(this, EventArgs.Empty);
        var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
        // OK is only the accept button, so Enter closes with DialogResult.OK. Escape does nothing
        // because there is no cancel button.
        AcceptButton = ok;
        // Docked controls are laid out from the last added to the first, so the message label
        // appears above the link, and OK sits at the bottom.
        Controls.Add(link);
        Controls.Add(new Label { Text = ProjectResources.TREindeActualiseren, Dock = DockStyle.Top, Padding = new Padding(12), AutoSize = true });
        Controls.Add(ok);
    }

    public event EventHandler<EventArgs> OnClickedLink;

    public void Showing() => ShowDialog();

    /// <summary>
    /// Close ends the ShowDialog call, so Showing returns to its caller.
    /// </summary>
    public void HideDialog() => Close();
}
