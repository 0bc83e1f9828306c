/*
 * Sort callback given a column number and an ascending flag; returns a bool.
 */
namespace TalviNix.UI.Brink
{
    public delegate bool BAfterUserSortDlgte(int kol, bool ascending);
}
