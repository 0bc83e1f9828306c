/*
 * Callback with column, row and WinForms KeyEventArgs; returns a bool.
 */
using System.Windows.Forms;

namespace TalviNix.UI.Brink
{
    public delegate bool BKeyDownDlgte(int kol, int rij, KeyEventArgs e);
}
