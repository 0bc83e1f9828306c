/*
 * Callback with two column indexes, kolom_1 and kolom_2; returns a bool.
 */
namespace TalviNix.UI.Brink
{
    public delegate bool BColWidthChangeDlgte(int kolom_1, int kolom_2);
}
