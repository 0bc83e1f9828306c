namespace TalviNix.UI.Brink
{
    /// <summary>
    /// Used as a filter when visiting child windows.
    /// </summary>
    public interface IChildCriterium
    {
        /// <summary>
        /// Geeft aan of het bezochte BChild voldoet aan gestelde criteria
        /// </summary>
        bool Voldoet(BChild child);
    }
}
