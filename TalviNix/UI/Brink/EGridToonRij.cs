namespace TalviNix.UI.Brink
{
    /// <summary>
    /// Nearest (0) is the default.
    /// </summary>
    public enum EGridToonRij
    {
        /// <summary>
        /// Rij is reeds in beeld; niets doen
        /// Rij is onderin beeld; in beeld met rij onderin
        /// Rij is bovenin beeld; in beeld met rij bovenin
        /// </summary>
        Nearest = 0,

        /// <summary>
        /// Rij is reeds in beeld; niets doen
        /// Rij is onderin beeld; in beeld met rij in midden
        /// Rij is bovenin beeld; in beeld met rij in midden
        /// </summary>
        Center = 1
    }
}
