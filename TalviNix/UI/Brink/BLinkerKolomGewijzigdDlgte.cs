/*
 * Callback with the grid, a viewport index, and the new and old left positions.
 */
using TalviNix.UI.Brink;

namespace TalviNix.UI.Brink
{
    public delegate void BLinkerKolomGewijzigdDlgte(BucGrid grid, int ColumnViewportIndex, int NewLeft, int OldLeft);
}
