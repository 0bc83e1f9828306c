/*
 * Callback receiving the WinForms DragEventArgs of a drop.
 */
using System.Windows.Forms;

namespace TalviNix.UI.Brink
{
    public delegate void Grid_DragDropDlgte(DragEventArgs e);
}
