/*
 * Grid border: none (0) or a single fixed line (1).
 */
namespace TalviNix.UI.Brink
{
    public enum EGridBorderStyle
    {
        None = 0,
        FixedSingle = 1
    }
}
