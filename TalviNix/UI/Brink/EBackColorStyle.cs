using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace TalviNix.UI.Brink
{
    /// <summary>
    /// Controls whether the cell background is painted over or under the grid lines. The Only
    /// variants split this between horizontal and vertical lines.
    /// </summary>
    public enum EBackColorStyle
    {
        /// <summary>
        /// BackColor over the top of the grid lines.
        /// </summary>
        OverGrid,
        /// <summary>
        /// BackColor under the grid lines.
        /// </summary>
        UnderGrid,
        /// <summary>
        /// BackColor over the top of the horizontal grid lines only. BackColor appears under vertical grid lines.
        /// </summary>
        OverHorizontalGridOnly,
        /// <summary>
        /// BackColor over the top of the vertical grid lines only. BackColor appears under horizontal grid lines.
        /// </summary>
        OverVerticalGridOnly
    }
}
