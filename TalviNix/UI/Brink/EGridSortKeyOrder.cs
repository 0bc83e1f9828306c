/*
 * Sort key order: none (0), ascending (1) or descending (2).
 */
namespace TalviNix.UI.Brink
{
    public enum EGridSortKeyOrder
    {
        None = 0,
        Ascending = 1,
        Descending = 2
    }
}
