/*
 * Callback receiving one int position and returning nothing.
 */
namespace TalviNix.UI.Brink
{
    public delegate void EditPositieDlgte(int positie);
}
