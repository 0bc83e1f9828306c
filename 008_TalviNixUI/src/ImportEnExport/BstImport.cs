using System.Collections.Generic;
using System.IO;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Programma;

namespace TalviNix.UI.ImportEnExport
{
    /// <summary>
    /// De basis van de importeurs van bestanden van andere programma's (Stabu, Raw, Pricat, XML,
    /// Uneto-VNI). Het programma beschrijft de indeling van geen van deze formaten, dus geen bestand
    /// wordt als een van die soorten herkend en een import meldt dat het formaat niet te lezen is.
    /// </summary>
    public class BstImport
    {
        public BstImport(string pad, string formaatNaam)
        {
            Pad = pad;
            FormaatNaam = formaatNaam;
        }

        /// <summary>Het bestand (of de map) dat geïmporteerd wordt.</summary>
        public string Pad { get; }

        /// <summary>De naam van het formaat, voor de meldingen.</summary>
        protected string FormaatNaam { get; }

        public IList<string> FoutMeldingen { get; } = new List<string>();

        public bool HeeftFouten => FoutMeldingen.Count > 0;

        /// <summary>
        /// De soort van het bestand. Geen formaat is beschreven, dus elk bestand is Onbekend; wie
        /// een bepaalde soort vraagt, meldt dan dat het bestand niet van die soort is.
        /// </summary>
        public static ImportBestandType GeefImportBestandType(string pad)
        {
            return ImportBestandType.Onbekend;
        }

        /// <summary>
        /// Zet het bestand om in een begroting; geeft null na de melding (via het hoofdvenster)
        /// dat het formaat niet te lezen is.
        /// </summary>
        public IBegrotingDb? BestandConverteren()
        {
            IoC.Resolve<ITradClient>().ToonMelding(MeldFormaatNietLeesbaar());
            return null;
        }

        /// <summary>
        /// De melding dat het formaat niet gelezen kan worden; ook in FoutMeldingen gezet.
        /// </summary>
        protected string MeldFormaatNietLeesbaar()
        {
            var melding = $"{Path.GetFileName(Pad)}: het formaat {FormaatNaam} kan dit programma niet lezen.";
            FoutMeldingen.Add(melding);
            return melding;
        }
    }
}
