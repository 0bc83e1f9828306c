namespace TalviNix.UI.Brink
{
    /// <summary>
    /// PageCenter applies to printing only.
    /// </summary>
    public enum ETypeHAlign
    {
        /// <summary>
        /// General alignment. Numbers and dates are right aligned. 
        /// </summary>
        General = 0, 

        /// <summary>
        /// Left alignment. Numbers align so that the leftmost digit appears under the leftmost character in the header text.
        /// </summary>
        Left = 1, 

        /// <summary>
        /// Center alignment. 
        /// </summary>
        Center = 2, 

        /// <summary>
        /// Right alignment. Numbers align so that the rightmost digit appears under the rightmost character in the header text.
        /// </summary>
        Right = 3, 

        /// <summary>
        /// Print centered alignment.
        /// </summary>
        PageCenter = 4
    }
}
