namespace TalviNix.UI.Begroting
{
    /// <summary>
    /// De functie-instellingen die de instellingendialoog na OK direct aan de begrotingsvensters
    /// doorgeeft.
    /// </summary>
    public partial class BTradRefChild
    {
        /// <summary>
        /// Elementen gaan bij verhogen van het niveau mee (meedegraderen).
        /// </summary>
        public static bool _sVerhoogniveau { get; set; }

        /// <summary>
        /// De mappenlijst volgt de actieve regel.
        /// </summary>
        public static bool _sAutoSyncMappen { get; set; }

        /// <summary>
        /// Bij kopiëren van een middel uit een andere begroting vragen of het behouden of vervangen wordt.
        /// </summary>
        public static bool _sMiddelExternVraagBijKopieren { get; set; }

        /// <summary>
        /// Bij kopiëren van een middel uit een andere begroting het middel behouden.
        /// </summary>
        public static bool _sRegBehoudMidUmc { get; set; }
    }
}
