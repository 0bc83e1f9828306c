/*
 * Callback passing two row indexes, rij_1 and rij_2, with no result.
 */
namespace TalviNix.UI.Brink
{
    public delegate void BRowHeightChangeDlgte(int rij_1, int rij_2);
}
