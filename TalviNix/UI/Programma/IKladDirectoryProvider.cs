namespace TalviNix.UI.Programma
{
    /// <summary>
    /// Geeft tijdelijke (klad)mappen uit en ruimt ze bij het afsluiten allemaal op.
    /// </summary>
    public interface IKladDirectoryProvider
    {
        /// <summary>
        /// Een nieuwe, lege kladmap.
        /// </summary>
        string MaakKladDirectory();

        /// <summary>
        /// Verwijdert alle kladmappen die deze sessie uitgegeven zijn.
        /// </summary>
        void AllesVrijgeven();
    }
}
