using System;
using System.Collections;

namespace TalviNix.UI.ImportEnExport
{
    /// <summary>
    /// Hulpjes bij het importeren van bestanden.
    /// </summary>
    public static class BestandImporteerHelper
    {
        /// <summary>
        /// De vertaling van oude veldnamen van een importbestand naar de kolomnamen van de
        /// begroting. Het programma kent geen oude veldnamen, dus de tabel is leeg en velden worden
        /// bij hun eigen naam (hoofdletters maken niet uit) gezocht.
        /// </summary>
        public static Hashtable GeefVanNaarVeld(bool metMeetstaat)
        {
            return new Hashtable(StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// De importeur van het bestand, naar de soort die BstImport eraan geeft.
        /// </summary>
        public static BstImport GeefBestandImporteerder(string pad)
        {
            return new BstImport(pad, BstImport.GeefImportBestandType(pad).ToString());
        }
    }
}
