namespace TalviNix.UI.Brink
{
    public enum EGridColUserSortIndicator
    {
        /// <summary>
        /// Disabled (3) is a separate state, not Ascending combined with Descending.
        /// </summary>
        None = 0,

        /// <summary>
        /// Ascending
        /// </summary>
        Ascending = 1,

        /// <summary>
        /// Descending
        /// </summary>
        Descending = 2,

        /// <summary>
        /// Disabled
        /// </summary>
        Disabled = 3
    }
}
