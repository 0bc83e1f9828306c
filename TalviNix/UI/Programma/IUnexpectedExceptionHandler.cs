namespace TalviNix.UI.Programma
{
    /// <summary>
    /// Vangt de fouten op die niemand afhandelt: ze worden gemeld en gelogd en het programma stopt.
    /// </summary>
    public interface IUnexpectedExceptionHandler
    {
        /// <summary>
        /// Is het programma door een onverwachte fout op de thread van de vensters gestopt?
        /// </summary>
        bool ThreadExceptionFired { get; }

        /// <summary>
        /// Meldt zich aan voor de onafgehandelde fouten van het programma.
        /// </summary>
        void RegisterEvents();
    }
}
