/*
 * Callback with a sender, an integer message type and the message text.
 */
namespace TalviNix.UI.Brink
{
    public delegate void BStatusBarMeldingDlgte(object sender, int type, string msg);
}
