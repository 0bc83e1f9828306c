/*
 * Callback passing the previous and the new row number.
 */
namespace TalviNix.UI.Brink
{
    public delegate void ActieveRijDlgte(int ouderij, int nieuwerij);
}
