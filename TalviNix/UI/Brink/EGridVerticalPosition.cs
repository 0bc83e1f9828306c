/*
 * Vertical positions 0 to 3: top, center, bottom or nearest.
 */
namespace TalviNix.UI.Brink
{
    public enum EGridVerticalPosition
    {
        Top = 0,
        Center = 1,
        Bottom = 2,
        Nearest = 3
    }
}
