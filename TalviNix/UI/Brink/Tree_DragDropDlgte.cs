/*
 * Callback type taking only DragEventArgs, with no sender parameter.
 */
using System.Windows.Forms;

namespace TalviNix.UI.Brink;

public delegate void Tree_DragDropDlgte (DragEventArgs e);
