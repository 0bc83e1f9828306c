/*
 * Adds a field holding the release notes URI to the install update dialog.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace TalviNix.UI.MsixUpdate;

public partial class InstallUpdateDialog : Form
{
    private Uri releaseNotesUrl;
}
