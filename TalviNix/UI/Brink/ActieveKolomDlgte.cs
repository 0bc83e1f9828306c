/*
 * Callback passing a column name together with its column number.
 */
namespace TalviNix.UI.Brink
{
    public delegate void ActieveKolomDlgte(string naam, int kol);
}
