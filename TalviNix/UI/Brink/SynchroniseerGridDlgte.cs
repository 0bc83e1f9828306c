/*
 * Same signature as SyncGridAfterSelectDlgte, so one method can be assigned to either.
 */
namespace TalviNix.UI.Brink;

public delegate void SynchroniseerGridDlgte (BucGrid grid, BucTreeView tree, BucTreeGrid.ETreeGridMode mode);
