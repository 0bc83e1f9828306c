/*
 * Callback type taking only TreeViewEventArgs, with no sender parameter.
 */
using System.Windows.Forms;

namespace TalviNix.UI.Brink;

public delegate void Tree_AfterExpandDlgte (TreeViewEventArgs e);
