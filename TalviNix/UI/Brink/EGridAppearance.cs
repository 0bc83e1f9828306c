/*
 * Grid look: flat, 3D, or 3D with a border, numbered 0 to 2.
 */
namespace TalviNix.UI.Brink
{
    public enum EGridAppearance
    {
        AppearanceFlat = 0,
        Appearance3D = 1,
        Appearance3DWithBorder = 2
    }
}
