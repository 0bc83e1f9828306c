/*
 * Sort callback given column, default action and state integers; returns a bool.
 */
namespace TalviNix.UI.Brink
{
    public delegate bool BBeforeUserSortDlgte(int kol, int defaultAction, int state);
}
