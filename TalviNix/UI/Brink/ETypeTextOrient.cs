namespace TalviNix.UI.Brink
{
    /// <summary>
    /// VerticalRTL is the vertical layout for right-to-left languages.
    /// </summary>
    public enum ETypeTextOrient
    {
        /// <summary>
        /// Horizontal orientation of text.
        /// </summary>
        Horizontal = 0,
        /// <summary>
        /// Vertical orientation of text.
        /// </summary>
        Vertical = 1,
        /// <summary>
        /// Text is oriented 90 degrees down.
        /// </summary>
        Down = 2,
        /// <summary>
        /// Text is oriented 90 degrees up.
        /// </summary>
        Up = 3,
        /// <summary>
        /// Text is oriented 180 degrees up.
        /// </summary>
        Invert = 4,
        /// <summary>
        /// Horizontal orientation of text with respect to right to left language orientation.
        /// </summary>
        VerticalRTL = 5
    }
}
