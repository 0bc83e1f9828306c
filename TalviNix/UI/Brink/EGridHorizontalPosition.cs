/*
 * Horizontal positions 0 to 3: left, center, right or nearest.
 */
namespace TalviNix.UI.Brink
{
    public enum EGridHorizontalPosition
    {
        Left = 0,
        Center = 1,
        Right = 2,
        Nearest = 3
    }
}
