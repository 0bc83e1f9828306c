using System.Collections.Generic;

namespace TalviNix.UI.ImportEnExport
{
    /// <summary>
    /// De import van een Raw-bestek.
    /// </summary>
    public static class BstImportRaw
    {
        /// <summary>
        /// De extensies die het kiesvenster voor Raw-bestanden toont. Het programma noemt geen
        /// extensie van het Raw-formaat, dus elk bestand kan gekozen worden (".*"); de import meldt
        /// dan dat het niet van de gevraagde soort is.
        /// </summary>
        public static List<string> GeefRawExtensies()
        {
            return new List<string> { ".*" };
        }
    }
}
