/*
 * Callback with a sender, a column and a row; returns a bool.
 */
namespace TalviNix.UI.Brink
{
    public delegate bool CelDubbelKlikDlgte(object sender, int col, int row);
}
