namespace TalviNix.UI.Brink
{
    /// <summary>
    /// General (0) aligns by content type.
    /// </summary>
    public enum ETypeVAlign
    {
        /// <summary>
        /// General alignment. Text is aligned according to its type (text or numbers).
        /// </summary>
        General = 0,
        /// <summary>
        /// Top alignment. Text is aligned so that the top character in a column of text appears in the topmost position in the cell.
        /// </summary>
        Top = 1,
        /// <summary>
        /// Center alignment. Text is aligned at the vertical center of the cell.
        /// </summary>
        Center = 2,
        /// <summary>
        /// Bottom alignment. Text is aligned so that the bottom character in a column of text appears in the bottommost position in the cell.
        /// </summary>
        Bottom = 3
    }
}
