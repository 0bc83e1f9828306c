/*
 * Key callback with a Keys value and a tag object, returning a bool.
 */
using System.Windows.Forms;

namespace TalviNix.UI.Brink
{
    public delegate bool AltKeyPressedDlgte(Keys key, object tag);
}
