/*
 * Callback type taking a BucGrid, a BucTreeView and an ETreeGridMode, returning nothing.
 */
namespace TalviNix.UI.Brink;

public delegate void SyncGridAfterSelectDlgte (BucGrid grid, BucTreeView tree, BucTreeGrid.ETreeGridMode mode);
