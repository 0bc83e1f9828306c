using System.Collections.Generic;
using System.IO;
using System.Xml;
using TalviNix.BL;
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL.Extensions;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Programma;
using TalviNix.UI.Programma.Services;

namespace TalviNix.UI.ImportEnExport
{
    /// <summary>
    /// De basis van de importeurs van bestanden van andere programma's (Stabu, Raw, Pricat, XML,
    /// Uneto-VNI). Alleen de XML-begrotingen die het programma zelf schrijft (Trad XML en CUF XML)
    /// worden herkend en gelezen; de indeling van de andere formaten beschrijft het programma niet.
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
        /// De soort van het bestand, naar het root-element zoals de export het schrijft:
        /// "Tradbegroting" (Trad XML) of "CUF" (CUF XML); elk ander bestand is Onbekend.
        /// </summary>
        public static ImportBestandType GeefImportBestandType(string pad)
        {
            try
            {
                using var lezer = XmlReader.Create(pad);
                lezer.MoveToContent();
                return lezer.LocalName switch
                {
                    "Tradbegroting" => ImportBestandType.XmlBegrotingFormaat,
                    "CUF" => ImportBestandType.CufXmlFormat,
                    _ => ImportBestandType.Onbekend,
                };
            }
            catch (XmlException)
            {
                return ImportBestandType.Onbekend;
            }
        }

        /// <summary>
        /// Leest een XML-begroting met de lezer van de begroting en opent haar als nieuwe
        /// begroting; geeft anders null na de melding (via het hoofdvenster) dat het formaat niet
        /// te lezen is.
        /// </summary>
        public IBegrotingDb? BestandConverteren()
        {
            if (GeefImportBestandType(Pad) is ImportBestandType.XmlBegrotingFormaat or ImportBestandType.CufXmlFormat)
            {
                IBegroting? begroting;
                using (var lezer = XmlReader.Create(Pad))
                {
                    begroting = BBegroting.LeesXml(lezer, EBgrXmlMode.VerwerkTotaal, new BegrotingMaxIdBepaler(), 0);
                }

                if (begroting != null)
                {
                    return IoC.Resolve<IOpenBestandService>().OpenAlsNieuweTradBegroting(begroting);
                }
            }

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
