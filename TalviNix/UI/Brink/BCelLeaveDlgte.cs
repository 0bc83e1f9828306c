/*
 * Callback with column and row numbers, returning a bool result.
 */
namespace TalviNix.UI.Brink
{
    public delegate bool BCelLeaveDlgte(int kol, int rij);
}
