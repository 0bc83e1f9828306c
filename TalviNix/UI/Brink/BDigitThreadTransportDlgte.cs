/*
 * Callback passing an untyped transport object along with its sender.
 */
namespace TalviNix.UI.Brink
{
    public delegate void BDigitThreadTransportDlgte(object sender, object transport);
}
