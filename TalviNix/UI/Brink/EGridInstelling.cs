namespace TalviNix.UI.Brink
{
    /// <summary>
    /// Flags: ToonActieveRegel | MaxTabelRegels = 3 turns on both settings.
    /// </summary>
    [System.Flags]

    /// <summary>
    /// Diverse instellingen voor grid
    /// </summary>
    public enum EGridInstelling
    {
        /// <summary>
        /// Geen
        /// </summary>
        Geen = 0,

        /// <summary>
        /// Toont actieve regel
        /// </summary>
        ToonActieveRegel = 1,

        /// <summary>
        /// Maximaal aantal regels in tabel.
        /// </summary>
        MaxTabelRegels = 2
    }
}
