/*
 * Callback receiving WinForms DragEventArgs while a drag passes over.
 */
using System.Windows.Forms;

namespace TalviNix.UI.Brink
{
    public delegate void Grid_DragOverDlgte(DragEventArgs e);
}
