namespace TalviNix.UI.Brink
{
    /// <summary>
    /// Charset that the edit cell accepts; see the member summaries.
    /// </summary>
    public enum EGridTypeEditCharSet
    {
        /// <summary>
        /// Alphabetic only
        /// </summary>
        ASCII = 0,

        /// <summary>
        /// Alphanumeric and white space only
        /// </summary>
        Alpha = 1,

        /// <summary>
        /// Alphanumeric only
        /// </summary>
        Alphanumeric = 2,

        /// <summary>
        /// Only numeric characters and currency symbols
        /// </summary>
        Numeric = 3
    }
}
