/*
 * Callback type taking only TreeNodeMouseClickEventArgs, with no sender parameter.
 */
using System.Windows.Forms;

namespace TalviNix.UI.Brink;

public delegate void TreeNode_DoubleClickDelegate (TreeNodeMouseClickEventArgs e);
