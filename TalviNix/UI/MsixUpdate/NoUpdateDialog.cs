/*
 * A topmost dialog telling the user no update is available, with an OK button that closes it.
 */
using System.Windows.Forms;

namespace TalviNix.UI.MsixUpdate;

public partial class NoUpdateDialog : Form
{
    public NoUpdateDialog(string applicationName)
    {
        InitializeComponent();
        base.TopMost = true;
        // The resource texts act as format strings, with the application name as argument 0.
        base.Text = string.Format(base.Text, applicationName);
        label1.Text = string.Format(label1.Text, applicationName);
        okBtn.Click += delegate
        {
            base.DialogResult = DialogResult.OK;
            Close();
        };
    }
}
