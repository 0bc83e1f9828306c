/*
 * Callback taking no arguments and returning nothing.
 */
namespace TalviNix.UI.Brink
{
    public delegate void Grid_DoDragDropDlgte();
}
