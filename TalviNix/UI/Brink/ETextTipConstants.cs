namespace TalviNix.UI.Brink
{
    /// <summary>
    /// FocusOnly variants show the tip only while the grid has focus.
    /// </summary>
    public enum ETextTipConstants
    {
        /// <summary>
        /// Off
        /// </summary>
        Off,

        /// <summary>
        /// Fixed
        /// </summary>
        Fixed,

        /// <summary>
        /// Floating
        /// </summary>
        Floating,

        /// <summary>
        /// FixedFocusOnly
        /// </summary>
        FixedFocusOnly,

        /// <summary>
        /// FloatingFocusOnly
        /// </summary>
        FloatingFocusOnly
    }
}
