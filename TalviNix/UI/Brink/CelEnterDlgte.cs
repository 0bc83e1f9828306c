/*
 * Callback given a column number and a row number; returns a bool.
 */
namespace TalviNix.UI.Brink
{
    public delegate bool CelEnterDlgte(int kolomNr, int rijNr);
}
