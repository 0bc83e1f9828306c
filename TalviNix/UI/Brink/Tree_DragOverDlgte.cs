/*
 * Same signature as Tree_DragDropDlgte: a single DragEventArgs argument.
 */
using System.Windows.Forms;

namespace TalviNix.UI.Brink;

public delegate void Tree_DragOverDlgte (DragEventArgs e);
