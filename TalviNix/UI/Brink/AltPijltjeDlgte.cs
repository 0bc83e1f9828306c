/*
 * Callback receiving a single WinForms Keys value, returning nothing.
 */
using System.Windows.Forms;

namespace TalviNix.UI.Brink
{
    public delegate void AltPijltjeDlgte(Keys key);
}
