/*
 * Callback taking a single ervoor flag and returning a bool.
 */
namespace TalviNix.UI.Brink
{
    public delegate bool BRegelBijDlgte(bool ervoor);
}
