/*
 * Saves as begroting from a caption, BgrOpslaan and a suggested name; returns a bool.
 */
using TalviNix.BL;

namespace TalviNix.UI.Begroting
{
    internal interface IOpslaanAlsBegroting
    {
        bool OpslaanAlsBegroting(string dlgOpschrift, BgrOpslaan bgrOpslaan, string voorgesteldeNaam);
    }
}
