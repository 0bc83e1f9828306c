namespace TalviNix.UI.Brink
{
    /// <summary>
    /// LoadToolbars reports where the toolbars were built from; SaveToolbars stores the current
    /// layout.
    /// </summary>
    public interface IBToolbarManagerBeheer
    {
        /// <summary>
        /// Loads the toolbars.
        /// </summary>
        BToolbarManagerBeheer.EGenerateFrom LoadToolbars();

        /// <summary>
        /// Saves the toolbars.
        /// </summary>
        void SaveToolbars();
    }
}
