/*
 * Shows an always-on-top update prompt whose title and primary link label are filled in by
 * formatting the designer's text with the application name, new version and release-notes address.
 * The optional warning panel is shown or hidden, and the form height is changed to match. The
 * dialog can only be closed through its two buttons: "restart now" returns OK and "restart later"
 * returns Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TalviNix.UI.MsixUpdate;

public partial class InstallUpdateDialog : Form
{
    private readonly int _originalHeight;
    private bool buttonClickInProgress;

    public InstallUpdateDialog(Uri releaseNotesUri, string applicationName, string newVersion, bool showWarning)
    {
        InitializeComponent();

        // Height is captured before the warning panel is resized, so it is the designer's full
        // height including the panel.
        _originalHeight = Height;
        TopMost = true;
        SetDialogHeaderText(applicationName, newVersion);
        SetPrimaryLinkLabel(releaseNotesUri, applicationName, newVersion);
        SetWarningPanelVisibility(showWarning);

        restartNow.Click += (_, _) => { CloseInternal(DialogResult.OK); };
        restartLater.Click += (_, _) => { CloseInternal(DialogResult.Cancel); };
        // Close() raises Closing synchronously, so the flag set in CloseInternal is still true
        // here. Any other close request is cancelled, such as one from the keyboard.
        Closing += (s, e) => { e.Cancel = !buttonClickInProgress; };
    }

    private void SetDialogHeaderText(string applicationName, string newVersion)
    {
        // The designer title is used as a format string: {0} receives the application name and {1}
        // the new version.
        Text = string.Format(Text, applicationName, newVersion);
    }

    private void SetPrimaryLinkLabel(Uri releaseNotesUri, string applicationName, string newVersion)
    {
        // Placeholder order differs from the title: {0} is the release-notes URI, {1} the version
        // and {2} the application name.
        primaryLabel.Value = string.Format(primaryLabel.Value as string, releaseNotesUri, newVersion, applicationName);
    }

    private void CloseInternal(DialogResult dialogResult)
    {
        try
        {
            buttonClickInProgress = true;
            DialogResult = dialogResult;
            Close();
        }
        finally
        {
            buttonClickInProgress = false;
        }
    }

    private void SetWarningPanelVisibility(bool showWarning)
    {
        warningPanel.Visible = showWarning;
        if (!showWarning)
        {
            // For example, an original height of 300 and a panel of 80 give 220. Min and max sizes
            // are both pinned so the user cannot resize the form back.
            var height = _originalHeight - warningPanel.Height;
            Height = height;
            MinimumSize = new Size(Width, height);
            MaximumSize = new Size(Width, height);
        }
        else
        {
            Height = _originalHeight;
            // ReSharper disable once LocalizableElement
            MinimumSize = new Size(Width, _originalHeight);
            // ReSharper disable once LocalizableElement
            MaximumSize = new Size(Width, _originalHeight);
        }
    }
}
