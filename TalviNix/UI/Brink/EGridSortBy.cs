namespace TalviNix.UI.Brink
{
    /// <summary>
    /// Rows is 0 and is the default.
    /// </summary>
    public enum EGridSortBy
    {
        /// <summary>
        /// Sorteert alle data op alle rijen.
        /// </summary>
        Rows = 0, 

        /// <summary>
        /// Sorteert alle data op alle kolommen.
        /// </summary>
        Columns = 1
    }
}
