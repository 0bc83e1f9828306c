using System;
using System.Collections.Generic;
using System.IO;
using TalviNix.BL.Brink;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Data.Interfaces;

namespace TalviNix.UI.Brink
{
    /// <summary>
    /// This holds one header/footer section: the original template, an edit copy that can be set
    /// once, and the table of texts read from the original layout.
    /// </summary>
    public class BKopVoetSectie
    {
        /// <summary>
        /// This is the number of cells per row when the table is walked as one flat index in
        /// GeefAfbeelding.
        /// </summary>
        private const int c_AantalSecties = 5;

        private readonly Sectie m_Sectie;

        private BOpmaakSjabloon m_OrigSjabloon;

        /// <summary>
        /// Het sjabloon waarin gewijzigd kan worden door de gebruiker.
        /// </summary>
        private BOpmaakSjabloon m_WijzigSjabloon;

        /// <summary>
        /// De klasse die de tekst in de kop/voet bevat.
        /// </summary>
        private readonly BKopVoetTabel m_Tabel;

        /// <summary>
        /// This is built once on first use and shared by all instances. The resource texts are read
        /// at that moment.
        /// </summary>
        private static List<Tuple<string, string>> s_KvbPlaceholderVertalingen;

        /// <summary>
        /// De sectie van de kop/voet.
        /// </summary>
        public Sectie _Sectie
        {
            get { return m_Sectie; }
        }

        /// <summary>
        /// De get en set eigenschap van het wijzig sjabloon.
        /// De set methode kan maar een keer worden gebruikt.
        /// </summary>
        public BOpmaakSjabloon _WijzigSjabloon
        {
            get
            {
                return m_WijzigSjabloon;
            }

            set
            {
                // Once a non-null template is set, later assignments are ignored. Assigning null
                // while it is unset leaves it unset, so a later set still works.
                if (m_WijzigSjabloon == null)
                {
                    m_WijzigSjabloon = value;
                }
            }
        }

        /// <summary>
        /// De kop/voet teksten van deze sectie.
        /// </summary>
        public BKopVoetTabel _Tabel
        {
            get { return m_Tabel; }
        }

        /// <summary>
        /// Geeft de opmaak van de kop/voet sectie.
        /// </summary>
        public BTabelOpmaak _Opmaak
        {
            get
            {
                // This falls back to the original layout until an edit copy has been assigned.
                return
                    m_WijzigSjabloon != null
                    ? m_WijzigSjabloon.Opmaak
                    : m_OrigSjabloon.Opmaak;
            }
        }

        private readonly IFileUtilities _fileUtilities = DependencyConfiguration.IoC.Resolve<IFileUtilities>();

        /// <summary>
        /// Maakt een instantie aan van een kop/voet beheer object.
        /// </summary>
        /// <param name="sectie"></param>
        /// <param name="origSjabloon"></param>
        public BKopVoetSectie(Sectie sectie, BOpmaakSjabloon origSjabloon)
        {
            m_Sectie = sectie;
            m_OrigSjabloon = origSjabloon;
            // origSjabloon must not be null. The table is sized to the layout's row count before
            // the texts are read into it.
            m_Tabel = new BKopVoetTabel(origSjabloon.TabelNaam);

            BTabelOpmaak opmaak = origSjabloon.Opmaak;

            m_Tabel.InstellenAantalRijen(opmaak.AantalRijen());
            m_Tabel.LeesTeksten(opmaak);
        }

        /// <summary>
        /// Geeft aan of er gewijzigde situaties zijn om op te slaan.
        /// </summary>
        /// <returns></returns>
        public bool IsGewijzigd()
        {
            if (m_Tabel.IsGewijzigd())
            {
                return true;
            }

            // Without an edit copy, only text changes in the table count.
            return
                m_WijzigSjabloon != null
                // dan moeten de tabel opmaak beheer classes worden nagelopen.
                && m_WijzigSjabloon.Opmaak.IsGewijzigd(m_OrigSjabloon.Opmaak);
        }

        /// <summary>
        /// Schrijft het sjabloon weg naar de database.
        /// </summary>
        /// <param name="opmaakDb">De class die de database wegschrijving doet.</param>
        public void Opslaan(ITabelOpmaakDb opmaakDb)
        {
            // _WijzigSjabloon must have been set before saving, or this throws a
            // NullReferenceException.
            BTabelOpmaak opmaak = m_WijzigSjabloon.Opmaak;

            // Changed texts and the row count are written into the layout of the edit copy. Its
            // status and Id are then reset before the write below.
            if (m_Tabel.IsGewijzigd())
            {
                opmaak._Eigenschappen.Wijzigen(EgsID.EGS_TABEL_AANTAL_RIJEN, m_Tabel.AantalRijen());
                m_Tabel.SchrijfTeksten(opmaak);

                m_WijzigSjabloon.ZetMutatieStatus(BewaarItemMutatieStatus.Origineel);
                m_WijzigSjabloon.Id = -1;
            }
            else
            {
                // If the texts are unchanged and the copy's status is not Geen, the copy is saved
                // only when its layout differs from the original. A copy with status Geen always
                // goes on to be written.
                if (m_WijzigSjabloon._MutatieStatus != BewaarItemMutatieStatus.Origineel)
                {
                    if (opmaak.IsGewijzigd(m_OrigSjabloon.Opmaak) == false)
                    {
                        return;
                    }
                }
            }

            // wijzig sjabloon moet worden omgezet naar wijzigingen in het originele wanneer het sjabloon al als
            // uitgevoerde handeling in de database staat.
            if (m_WijzigSjabloon._MutatieStatus == BewaarItemMutatieStatus.Gewijzigd)
            {
                m_WijzigSjabloon.OpslaanAlsGewijzigd();
            }

            // Placeholders are translated on this template, which is built from the edit copy, not
            // on the edit copy itself.
            var nogJuistTeZettenSjabloon = new BOpmaakSjabloon(m_WijzigSjabloon, true);

            // pas de placeholders in beide richtingen aan.
            PlaceholdertekstenVertalen(true, nogJuistTeZettenSjabloon);

            // schrijf het sjabloon weg.
            opmaakDb.SchrijfTabelOpmaak(nogJuistTeZettenSjabloon);

            // geef het gewijzigde sjabloon door aan het originele sjabloon.
            m_OrigSjabloon = m_WijzigSjabloon;
        }

        /// <summary>
        /// Zet het pad van afbeelding naar het veld.
        /// </summary>
        /// <param name="kIndex">De kolom index.</param>
        /// <param name="rIndex">De rij index.</param>
        /// <param name="bmpLocatie">Het pad van de afbeelding.</param>
        public void VeldAfbeelding(int kIndex, int rIndex, string bmpLocatie)
        {
            // Only the file name is stored, in brackets, and the folder is dropped:
            // "C:\img\logo.bmp" becomes "[logo.bmp]".
            string afb_tekst = string.Format("[{0}]", Path.GetFileName(bmpLocatie));
            m_Tabel.VeldString(kIndex, rIndex, afb_tekst);
        }

        /// <summary>
        /// Geeft de paden van de afbeeldingen die in deze kop/voet module staan.
        /// </summary>
        /// <param name="index">De afbeelding index.</param>
        /// <returns>De afbeelding, null indien niet gevonden.</returns>
        public string GeefAfbeelding(ref int index)
        {
            // A negative index starts a backward scan from the last cell. Each call returns the
            // next image name before index and leaves index on that cell, so repeated calls with
            // the same variable visit every image. With 5 cells per row, index 7 is column 2, row
            // 1. Once nothing is found, index ends at -1 and the next call starts over.
            if (index < 0)
            {
                index = c_AantalSecties * m_Tabel.AantalRijen();
            }

            while (--index >= 0)
            {
                int kIndex = index % c_AantalSecties;
                int rIndex = index / c_AantalSecties;

                string kolomTekst = m_Tabel.VeldString(kIndex, rIndex);

                // Texts of four characters or fewer are skipped before the bracket content is
                // checked for an image extension.
                if (kolomTekst.Length > 4)
                {
                    string bmpNaam = BKopVoetUi.GeefWaardeTussenHaken(kolomTekst);

                    if (_fileUtilities.HeeftAfbeeldingExtensie(bmpNaam))
                    {
                        return bmpNaam;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Vertaalt de placeholder teksten naar taal afhankelijke waardes.
        /// </summary>
        /// <param name="naarNederlands">True als de vertaling naar het Nederlands moet. False = vertalen naar losse taal.</param>
        /// <param name="sjabloon">Het sjabloon die om de vertalingen heeft betrabbeld.</param>
        internal static void PlaceholdertekstenVertalen(bool naarNederlands, BOpmaakSjabloon sjabloon)
        {
            // Controleer of de ingestelde taal wel Nederlands is.
            // dan hoef je helemaal niets gedaan te worden.
            if (string.IsNullOrEmpty(DependencyConfiguration.IoC.Resolve<ILanraVan>().Language.Value))
            {
                return;
            }

            int rijIndex;
            int kolomIndex;

            // haal de tabelopmaak op.
            BTabelOpmaak opmaak = sjabloon.Opmaak;

            for (rijIndex = opmaak.AantalRijen() - 1; rijIndex >= 0; rijIndex--)
            {
                BOpmaakRij rij = opmaak.GeefRij(rijIndex, false);

                // skip lege rijen
                if (rij == null)
                {
                    continue;
                }

                for (kolomIndex = opmaak.AantalKolommen() - 1; kolomIndex >= 0; kolomIndex--)
                {
                    BEgsVzl vzl = rij.GeefKolomEigenschappen(kolomIndex, false);

                    // skip lege kolommen
                    if (vzl == null)
                    {
                        continue;
                    }

                    BToegepasteGridEigenschap geg = vzl.GeefGridEigenschap(EgsID.Kopregelschermtitel);

                    if (geg == null)
                    {
                        continue;
                    }

                    // haal nu de tekst op.
                    string tekst = ((BTGE_Tekst)geg)._Waarde;

                    // vertaal indien nodig.
                    string resultaat = PlaceholdertekstVertalen(naarNederlands, tekst);

                    // zet het resultaat terug als er iets wordt gevonden...
                    if (String.Compare(tekst, resultaat, false) != 0)
                    {
                        // The text is written back only when it differs, compared
                        // case-sensitively. Cells without a translated placeholder are left
                        // untouched.
                        geg.WijzigWaarde(resultaat);
                    }
                }
            }
        }

        /// <summary>
        /// Each bracketed placeholder found in the translation list is replaced inside its
        /// brackets, and unknown placeholders stay as they are. With naarNederlands, a placeholder
        /// equal to the BRkvbPagina text becomes "[Pagina]".
        /// </summary>
        private static string PlaceholdertekstVertalen(bool naarNederlands, string kvbTekst)
        {
            int zoekIndex = 0;
            string placeholderTekst = GeefPlaceholderTekst(kvbTekst, ref zoekIndex);

            // haal de placeholders op
            while (!string.IsNullOrEmpty(placeholderTekst))
            {
                // vertaal indien nodig en zet het terug in de kvb tekst.
                string nieuweTekst = Vertaal(placeholderTekst, naarNederlands);

                // A placeholder that is not in the list is left as typed.
                if (!string.IsNullOrEmpty(nieuweTekst))
                {
                    kvbTekst =
                        kvbTekst.Substring(0, zoekIndex) + nieuweTekst +
                        kvbTekst.Substring(zoekIndex + placeholderTekst.Length, kvbTekst.Length - (zoekIndex + placeholderTekst.Length));
                }

                // zoekIndex points just after the '[' of the current placeholder. Moving one
                // further keeps the same '[' from being found again.
                zoekIndex++;
                placeholderTekst = GeefPlaceholderTekst(kvbTekst, ref zoekIndex);
            }
            return kvbTekst;
        }

        /// <summary>
        /// Vertaal returns the first match, so if two resource texts are equal apart from case, the
        /// earlier entry wins.
        /// </summary>
        private static void MaakPlaceholderVertalingen()
        {
            if (s_KvbPlaceholderVertalingen != null)
            {
                return;
            }

            // houd rekening met de volgorde
            s_KvbPlaceholderVertalingen =
                new List<Tuple<string, string>>
                {
                        new Tuple<string, string>(ProjectResources.BRkvbAantalPaginas, "AantalPaginas"),
                        new Tuple<string, string>(ProjectResources.BRkvbDatum, "Datum"),
                        new Tuple<string, string>(ProjectResources.BRkvbDocument, "Document"),
                        new Tuple<string, string>(ProjectResources.BRkvbKlantnaam, "Klantnaam"),
                        new Tuple<string, string>(ProjectResources.BRkvbNaam, "Naam"),
                        new Tuple<string, string>(ProjectResources.BRkvbPagina, "Pagina"),
                        new Tuple<string, string>(ProjectResources.BRkvbTijd, "Tijd"),
                        new Tuple<string, string>(ProjectResources.BRkvbOmschrijving, "Omschrijving"),
                        new Tuple<string, string>(ProjectResources.BRkvbUurloon, "Uurloon"),
                        new Tuple<string, string>(ProjectResources.BRkvbTotaal, "Totaal"),
                        new Tuple<string, string>(ProjectResources.BRkvbUren, "Uren"),
                        new Tuple<string, string>(ProjectResources.BRkvbBrutoVloeroppervlak, "Bruto vloeroppervlak"),
                        new Tuple<string, string>(ProjectResources.BRkvbBrutoGebouwinhoud, "Bruto gebouwinhoud"),
                        new Tuple<string, string>(ProjectResources.BRkvbTotaalMJOB, "Totaal MJOB"),
                        new Tuple<string, string>(ProjectResources.BRkvbMjobPeriode, "MJOB Periode"),
                        new Tuple<string, string>(ProjectResources.BRkvbTotaalContanteWaarde, "Totaal contante waarde"),
                        new Tuple<string, string>(ProjectResources.BRkvbJaarVanContanteWaarde, "Jaar van contante waarde"),
                        new Tuple<string, string>(ProjectResources.BRkvbTotaalInvestering, "Totaal investering"),
                        new Tuple<string, string>(ProjectResources.BRkvbOpleverjaar, "Opleverjaar")
                };
        }

        /// <summary>
        /// Vertaalt de placeholder teksten naar taal afhankelijke waardes.
        /// </summary>
        /// <param name="placeholderTekst">De te vertalen placeholder tekst.</param>
        /// <param name="naarNederlands">True als de vertaling naar het Nederlands moet. False = vertalen naar losse taal.</param>
        /// <returns>Het resultaat van de vertaling als gevonden, anders null.</returns>
        private static string Vertaal(string placeholderTekst, bool naarNederlands)
        {
            // Matching is ordinal, ignores case and compares the whole placeholder. Going away
            // from Dutch, "datum" and "DATUM" both become the BRkvbDatum text.
            MaakPlaceholderVertalingen();

            if (naarNederlands)
            {
                foreach (var keyValuePair in s_KvbPlaceholderVertalingen)
                {
                    if (string.Compare(placeholderTekst, keyValuePair.Item1, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        return keyValuePair.Item2;
                    }
                }
            }
            else
            {
                foreach (var keyValuePair in s_KvbPlaceholderVertalingen)
                {
                    if (string.Compare(placeholderTekst, keyValuePair.Item2, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        return keyValuePair.Item1;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Zoekt vanaf de index de eerstvolgende placeholder tussen blokhaken.
        /// </summary>
        /// <param name="kvbTekst">De kop/voet tekst.</param>
        /// <param name="index">De zoekindex; wordt gezet op het begin van de gevonden placeholder.</param>
        /// <returns>De placeholder tekst, null indien niet gevonden.</returns>
        private static string GeefPlaceholderTekst(string kvbTekst, ref int index)
        {
            int beginIndex = kvbTekst.IndexOf('[', index);

            if (beginIndex < 0)
            {
                return null;
            }

            // A '[' without a later ']' ends the search with null.
            int eindIndex = kvbTekst.IndexOf(']', beginIndex);

            if (eindIndex < 0)
            {
                return null;
            }

            // index is moved to just after '[' so that the caller splices at the start of the
            // placeholder. "[]" returns an empty string, which the caller's loop treats as the
            // end, so placeholders after it are not translated.
            index = beginIndex + 1;

            return kvbTekst.Substring(index, eindIndex - index);
        }
    }
}
