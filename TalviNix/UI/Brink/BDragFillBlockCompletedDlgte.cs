/*
 * Callback receiving BucGrid's drag-fill completion arguments; returns a bool.
 */
namespace TalviNix.UI.Brink
{
    public delegate bool BDragFillBlockCompletedDlgte(BucGrid.BDragFillBlockCompletedEventArgs e);
}
