/*
 * Callback given a column index and a row index; returns a bool.
 */
namespace TalviNix.UI.Brink
{
    public delegate bool BButtonClickedDlgte(int kol, int rij);
}
