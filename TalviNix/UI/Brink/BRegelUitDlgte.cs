/*
 * Callback with no parameters and no return value, a plain notification signature.
 */
namespace TalviNix.UI.Brink
{
    public delegate void BRegelUitDlgte();
}
