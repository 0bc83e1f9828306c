/*
 * Two callbacks that take only a sender: one returns nothing, one returns a bool.
 */
namespace TalviNix.UI.Brink
{
    public delegate void BucDigitizerDlgte(object sender);
    public delegate bool BucDigitizerFocusDlgte(object sender);
}
