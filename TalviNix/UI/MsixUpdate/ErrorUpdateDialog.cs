/*
 * Shows an always-on-top error dialog whose OK button returns DialogResult.OK and closes it.
 */
using System.Windows.Forms;

namespace TalviNix.UI.MsixUpdate;

public partial class ErrorUpdateDialog : Form
{
    public ErrorUpdateDialog()
    {
        InitializeComponent();

        TopMost = true;

        okBtn.Click += (s, e) => { DialogResult = DialogResult.OK; Close(); };
    }
}
