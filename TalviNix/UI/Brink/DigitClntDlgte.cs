/*
 * Callback with an int mode, a graphic object, digitizer event args and status text.
 */
using TalviNix.BL.Brink;

namespace TalviNix.UI.Brink
{
    public delegate void DigitClntDlgte(int mode, BGrafischObject sender, BDigiEventArgs arg, string status);
}
