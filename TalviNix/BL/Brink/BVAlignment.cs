namespace TalviNix.BL.Brink;

/// <summary>
/// Vertical alignment of a cell's contents, stored as its number.
/// </summary>
public enum BVAlignment
{
    BVATop = 0,
    BVACenter = 1,
    BVABottom = 2
}
