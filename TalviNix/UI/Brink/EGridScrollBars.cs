/*
 * Scrollbar choice; Both (3) equals Horizontal (1) plus Vertical (2) in value.
 */
namespace TalviNix.UI.Brink
{
    public enum EGridScrollBars
    {
        None = 0,
        Horizontal = 1,
        Vertical = 2,
        Both = 3,
        Always = 4
    }
}
