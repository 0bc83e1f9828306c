/*
 * Keeps one BKopVoetSectie per Sectie value, from Sectie.Voorblad to Sectie.VoetPaginax, and saves
 * them to the layout database through the base class's _OpmaakDb. The sections are built lazily,
 * on the first section lookup or through LeesSecties, from the layout template that the base
 * Inlezen loads. Saving prunes database image files that no section still references. The XML
 * export needs InitConvKopvNaarXml first, then ConvKopvNaarXml for each definition, then
 * FinishConvKopvNaarXml, because the shared m_OpmaakXml is only set in the first call. The XML
 * import rebuilds the sections, fills them, and stores them as a new definition.
 */
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.BL.Exceptions;
using TalviNix.Configuratie;
using TalviNix.Data;
using TalviNix.Data.FoxPro;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Programma;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using IROTabel = TalviNix.Interfaces.IROTabel;

namespace TalviNix.UI.Brink {
    public sealed class BKopVoetUi : BTabelOpmaakUi, IDisposable
    {
        /// <summary>
        /// Layout names, one per Sectie value, mapped by GeefOpmaakNaam and passed to Inlezen when
        /// each section is built.
        /// </summary>
        public const string c_Voorblad = "VBD";
        public const string c_KopEerstePagina = "KP1";
        public const string c_KopElkePagina = "KAP";
        public const string c_VoetEerstePagina = "VP1";
        public const string c_VoetElkePagina = "VAP";
        /// <summary>
        /// Used as the initial capacity of m_Secties and of the template list in ConvKopvNaarXml.
        /// </summary>
        public const int c_AantalSecties = 5;
        /// <summary>
        /// Upper bound of the index loop in ConvKopvNaarXml, which indexes m_Secties by the integer
        /// value of each Sectie, starting from Sectie.Geen.
        /// </summary>
        public const int c_RegelSecties = 5;
        private readonly bool m_AlleenLezen;
        /// <summary>
        /// Built only from the table name and passed to Inlezen for every section; the copy
        /// constructor creates a fresh one with the same name.
        /// </summary>
        private readonly BKopVoetTabel m_LegeTabel;
        private BOpmaakXml m_OpmaakXml;
        /// <summary>
        /// Stays null until KopVoetSectiesAanmaken runs; IsGewijzigd and OpslaanAls treat null as
        /// nothing to report or save.
        /// </summary>
        private List<BKopVoetSectie> m_Secties;                // 5 items: Sectie.Voorblad .. Sectie.VoetPaginax
        public bool _AlleenLezen => m_AlleenLezen;
        /// <summary>
        /// Only takes effect if set before the sections are built, because the placeholder texts
        /// are translated during KopVoetSectiesAanmaken.
        /// </summary>
        public bool _Vertalen { private get; set; }
        private readonly string m_Locatie;
        private readonly IFileUtilities _fileUtilities = IoC.Resolve<IFileUtilities>();
        private readonly ITradClient _client = IoC.Resolve<ITradClient>();
        private readonly ILogger<BKopVoetUi> _logger = IoC.ResolveLogger<BKopVoetUi>();

        /// <summary>
        /// Appended to the import file name in KopVoetDefinitieBestaat; an existing file with that
        /// name counts as an existing definition in Kostenbestand mode.
        /// </summary>
        private const string c_Aanvulling = "f";

        public BKopVoetUi(string locatie, bool alleenLezen, string tabelNaam)
            : base(locatie, true)
        {
            m_AlleenLezen = alleenLezen;
            m_LegeTabel = new(tabelNaam);
            m_Locatie = locatie;
    }

        /// <summary>
        /// Copies only the read-only flag and the table name. m_Locatie, the sections and _Vertalen
        /// are not carried over, so the copy rebuilds its sections on first lookup.
        /// </summary>
        public BKopVoetUi(BKopVoetUi orig) : base(orig.m_Locatie, true)
        {
            m_AlleenLezen = orig.m_AlleenLezen;
            m_LegeTabel = new(orig.m_LegeTabel.TabelNaam());
        }

        #region Standaard

        /// <summary>
        /// Holds nothing to release; SluitAlleBestanden calls this method.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns a path only when the name has an image extension and the database knows the
        /// file, otherwise an empty string. For example, "logo.png" with tempLocation "tmp" gives
        /// "tmp/logo.png" (using the platform separator). Only the path is built; nothing is
        /// written to tempLocation here.
        /// </summary>
        public string AfbeeldingOpzoeken(string bestandNaam, string tempLocation)
        {
            using (_OpmaakDb.OpenTabelOpmaakDb(true)) {
                if (_fileUtilities.HeeftAfbeeldingExtensie(bestandNaam) &&
                    _OpmaakDb.BestandOpzoeken(bestandNaam)) {
                    return Path.Combine(tempLocation, bestandNaam);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// The first call builds all sections, then a linear search returns the section whose
        /// _Sectie matches, or null when none does.
        /// </summary>
        private BKopVoetSectie GeefKopVoetSectie(Sectie sectie)
        {
            if (m_Secties == null) {
                KopVoetSectiesAanmaken();
            }
            foreach (BKopVoetSectie kvs in m_Secties) {
                if (kvs._Sectie == sectie) {
                    return kvs;
                }
            }
            return null;
        }

        /// <summary>
        /// When not read-only, replaces the table's _AantalRijenFie with a new object built from
        /// the layout's AantalRijenGewijzigd. ConvKopvNaarXml relies on this by passing false. When
        /// no section matches, both out values are null and the method returns false.
        /// </summary>
        public bool GeefSectieData(Sectie sectie, bool alleenLezen, out BKopVoetTabel tabel, out BTabelOpmaak opmaak)
        {
            BKopVoetSectie kvs = GeefKopVoetSectie(sectie);
            if (kvs != null) {
                tabel = kvs._Tabel;
                opmaak = kvs._Opmaak;
                if (!alleenLezen) {
                    tabel._AantalRijenFie = new(opmaak.AantalRijenGewijzigd);
                }
                return true;
            }
            tabel = null;
            opmaak = null;
            return false;
        }

        private static string GeefOpmaakNaam(Sectie sectie)
        {
            // Any Sectie outside the five listed values maps to an empty name.
            string opmaakNaam = sectie switch {
                Sectie.Voorblad => c_Voorblad,
                Sectie.KopPagina1 => c_KopEerstePagina,
                Sectie.KopPaginax => c_KopElkePagina,
                Sectie.VoetPagina1 => c_VoetEerstePagina,
                Sectie.VoetPaginax => c_VoetElkePagina,
                _ => string.Empty,
            };

            return opmaakNaam;
        }

        public string GeefParentLocatie()
        {
            using (_OpmaakDb.OpenTabelOpmaakDb(true)) {
                return _OpmaakDb.GeefParentLocatie();
            }
        }

        /// <summary>
        /// Marks every section's table as changed so the next save writes all of them; the sections
        /// must already have been built.
        /// </summary>
        public void ZetAllenGewijzigd()
        {
            foreach (BKopVoetSectie kvs in m_Secties) {
                kvs._Tabel._IsGewijzigd = true;
            }
        }

        /// <summary>
        /// Always false when read-only or before the sections exist; otherwise true as soon as any
        /// section reports a change.
        /// </summary>
        public bool IsGewijzigd()
        {
            if (!m_AlleenLezen && m_Secties != null) {
                foreach (BKopVoetSectie kvs in m_Secties) {
                    if (kvs.IsGewijzigd()) {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Replaces any existing list, so unsaved edits in earlier sections are discarded. For each
        /// Sectie in enum order, the base Inlezen loads the named layout into _OpmaakSjabloon. The
        /// section is built from that template, and a separate copy including the layout becomes
        /// its _WijzigSjabloon.
        /// </summary>
        private void KopVoetSectiesAanmaken()
        {
            m_Secties = new(c_AantalSecties);

            for (Sectie sectie = Sectie.Voorblad; sectie <= Sectie.VoetPaginax; ++sectie) {
                string opmaakNaam = GeefOpmaakNaam(sectie);
                Inlezen(m_LegeTabel, opmaakNaam, verplichtenaam: true);
                if (_Vertalen) {
                    BKopVoetSectie.PlaceholdertekstenVertalen(false, _OpmaakSjabloon);  // de templatetabel vertalen
                }
                BKopVoetSectie kopVoetSectie = new(sectie, _OpmaakSjabloon);
                kopVoetSectie._WijzigSjabloon = KopieerOpmaakSjabloon(inclOpmaak: true);
                m_Secties.Add(kopVoetSectie);
            }
        }

        public void LeesSecties()
        {
            KopVoetSectiesAanmaken();
        }

        /// <summary>
        /// Lists the bare file names of all database files with an image extension; OpslaanAls
        /// later removes the names that are still in use.
        /// </summary>
        private IList<string> GeefDbAfbeeldingen()
        {
            using (_OpmaakDb.OpenTabelOpmaakDb(true)) {
                string[] bestanden = _OpmaakDb.GeefBestanden((string)null);
                List<string> dbAfbeeldingen = new();
                foreach (string bestand in bestanden) {
                    if (_fileUtilities.HeeftAfbeeldingExtensie(bestand)) {
                        string bestandNaam = Path.GetFileName(bestand);
                        dbAfbeeldingen.Add(bestandNaam);
                    }
                }
                return dbAfbeeldingen;
            }
        }

        /// <summary>
        /// Walks the section's images with an index cursor that starts at -1, until GeefAfbeelding
        /// returns null. For each image it removes at most one case-insensitive match from the
        /// list. For example, the list {"a.png", "B.png"} and a section using "b.png" leave
        /// {"a.png"}.
        /// </summary>
        private static void AfbeeldingenOpschonen(BKopVoetSectie kvs, IList<string> dbAfbeeldingen)
        {
            int index = -1;
            string afbeelding = kvs.GeefAfbeelding(ref index);
            while (afbeelding != null) {
                for (int i = dbAfbeeldingen.Count - 1; i >= 0; --i) {
                    string dbAfbeelding = dbAfbeeldingen[i];
                    if (dbAfbeelding != null && string.Compare(dbAfbeelding, afbeelding, true) == 0) {
                        dbAfbeeldingen.RemoveAt(i);
                        break;
                    }
                }
                afbeelding = kvs.GeefAfbeelding(ref index);
            }
        }

    #endregion Standaard

        #region Opslaan

        /// <summary>
        /// Saves under the current name; the empty name tells OpslaanAls not to rename.
        /// </summary>
        public void Opslaan()
        {
            OpslaanAls(string.Empty);
        }

        /// <summary>
        /// Does nothing when read-only or when no sections were built. The image list is collected
        /// before any section is saved. A non-empty new name is set on the database and forced onto
        /// each section's edit template. Files left unreferenced and not in use are deleted, and
        /// SchrijfBestanden then writes the result.
        /// </summary>
        public void OpslaanAls(string nieuweNaam)
        {
            if (!m_AlleenLezen && m_Secties != null) {
                // m_AlleenLezen is always false at this point, so the database is opened for
                // writing.
                using (_OpmaakDb.OpenTabelOpmaakDb(m_AlleenLezen)) {
                    IList<string> dbAfbeeldingen = GeefDbAfbeeldingen();
                    if (!string.IsNullOrEmpty(nieuweNaam)) {
                        _OpmaakDb.TabelNaam = nieuweNaam;
                    }

                    // Each section is pruned from the image list before it is saved, so that after
                    // the loop only images no section refers to remain.
                    foreach (BKopVoetSectie kvs in m_Secties) {
                        AfbeeldingenOpschonen(kvs, dbAfbeeldingen);
                        if (!string.IsNullOrEmpty(nieuweNaam) && (kvs._WijzigSjabloon != default(BOpmaakSjabloon))) {
                            kvs._WijzigSjabloon.TabelNaamForceer = nieuweNaam;
                        }
                        kvs.Opslaan(_OpmaakDb);
                    }
                    foreach (string afb in dbAfbeeldingen) {
                        // dbAfbeeldingen is nu de collectie van nog niet door een BKopVoetSectie (m_Secties) gebruikt
                        if (!_OpmaakDb.IsBestandInGebruik(afb)) {
                            _OpmaakDb.BestandVerwijderen(afb);
                        }
                    }
                    _OpmaakDb.SchrijfBestanden();
                }
            }
        }

        /// <summary>
        /// With nieuw set, the sections are saved and SluitAlleBestanden is called before the
        /// database is positioned at pad; laatste is passed through unchanged.
        /// </summary>
        public void OpslaanAls(string pad, bool nieuw, bool laatste)
        {
            if (nieuw) {
                Opslaan();
                SluitAlleBestanden();
            }
            using (_OpmaakDb.OpenTabelOpmaakDb(true)) {
                _OpmaakDb.PositioneerDatabase(pad, laatste);
            }
        }

        public void SluitAlleBestanden()
        {
            Dispose();
        }

        /// <summary>
        /// The file is added to the database first; if that fails, false is returned and the
        /// section is left untouched.
        /// </summary>
        public bool VeldAfbeelding(Sectie sectie, int kIndex, int rIndex, string bmpLocatie)
        {
            using (_OpmaakDb.OpenTabelOpmaakDb(true)) {
                if (!_OpmaakDb.BestandToevoegen(bmpLocatie)) {
                    return false;
                }
                GeefKopVoetSectie(sectie).VeldAfbeelding(kIndex, rIndex, bmpLocatie);
                return true;
            }
        }

        #endregion Opslaan

        /// <summary>
        /// Returns the text between the first '[' and the last ']'. For example, "a[bc]d" gives
        /// "bc". "[]" gives extra 0, and "x[y" gives -1-1-1 = -3, so both return an empty string,
        /// as does text without '['.
        /// </summary>
        public static string GeefWaardeTussenHaken(string waarde)
        {
            int bspos = waarde.IndexOf('[');
            if (bspos >= 0) {
                int extra = waarde.LastIndexOf(']') - bspos - 1;
                if (extra > 0) {
                    return waarde.Substring(bspos + 1, extra);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The lookup only makes sure the sections are built. The method then checks that a
        /// KopPaginax section exists and, if not, sets melding to the resource text and returns
        /// false.
        /// </summary>
        public bool ValideKopVoetTeksten(ref string melding)
        {
            bool aanwezig = false;
            GeefKopVoetSectie(Sectie.KopPaginax);
            foreach (BKopVoetSectie kvs in m_Secties) {
                if (kvs._Sectie == Sectie.KopPaginax) {
                    aanwezig = true;
                }
            }
            if (!aanwezig) {
                melding = ProjectResources.BRB0711;
                return false;
            }
            return true;
        }

        public void Verwijderen()
        {
            _OpmaakDb.Verwijderen();
        }

        #region XML
        /// <summary>
        /// Creates a fresh BOpmaakXml on every call, but only opens a writer when the caller passes
        /// null. A caller can therefore keep one writer for several definitions and finish it once.
        /// </summary>
        public void InitConvKopvNaarXml(IWin32Window owner, string xmlnaam,
                                    ref XmlTextWriter xmlwriter, BTabelOpmaak.EOpmaakXmlVersie versie)
        {
            m_OpmaakXml = new(this, owner, versie);
            if (xmlwriter == null) { // zolang niet xmlwriter=null, bewaren voor andere (KV)s
                xmlwriter = m_OpmaakXml.InitSchrijfXml(xmlnaam);
            }
        }

        public void FinishConvKopvNaarXml()
        {
            m_OpmaakXml.FinishSchrijfXml();
        }

        /// <summary>
        /// Converteren kopvoeten naar Xml op basis van centraal aangemaakte XMLWriter.
        /// </summary>
        /// <param name="xmlnaam">Naam en pad van de te genereren Xml-file</param>
        /// <param name="xmlWriter">Managed ressource (XmlTextWriter), die door BOpmaakXml centraal aangemaakt wordt</param>
        public void ConvKopvNaarXml(string xmlnaam, BKopVoetUi KVUi,
                                    string modelnaam, XmlTextWriter xmlWriter)
        {
            // Receives the tables of this instance whose layout names match the collected
            // templates, in template order.
            var tabellen = new List<BKopVoetTabel>(5);  // de in gebruik zijnde documentdefinitie

            List<BOpmaakSjabloon> sjablonen = new(c_AantalSecties);
            string modelNaam = string.Empty;
            string tabelsoort = string.Empty;
            string sjabloonNaam = string.Empty;
            for (Sectie iSectie = Sectie.Voorblad; iSectie <= Sectie.VoetPaginax; ++iSectie) {
                // Reads the sections from KVUi, not from this instance. Only layouts with rows
                // become a "kopvoet" template. The modelNaam and tabelsoort passed to SchrijfXml
                // come from the last such section, or stay empty when there is none.
                KVUi.GeefSectieData(iSectie, false, out BKopVoetTabel kvtabel, out BTabelOpmaak opmaak);

                if (opmaak is not null && opmaak.AantalRijen() > 0) {
                    modelNaam = opmaak._Naam;
                    tabelsoort = kvtabel.TabelSoort();
                    sjabloonNaam = "kopvoet";
                    BOpmaakSjabloon sjabl = new(
                        modelNaam,
                        tabelsoort,
                        sjabloonNaam,
                        true
                    ) {
                        Opmaak = opmaak
                    };
                    sjablonen.Add(sjabl);
                }
            }

            foreach (BOpmaakSjabloon sjabloon in sjablonen) {
                string opmaakNaam = sjabloon.Opmaak._Naam;
                // Sets _SectieNaam on each section it visits and stops at the first section whose
                // layout name matches the template, so each template adds at most one table.
                for (Sectie iSectie = Sectie.Geen; (int)iSectie < BKopVoetUi.c_RegelSecties; ++iSectie) {
                    BKopVoetSectie kvsSectie = m_Secties[(int)iSectie];
                    BKopVoetTabel tabel = kvsSectie._Tabel;
                    tabel._SectieNaam = kvsSectie._Opmaak._Naam;    // gebruikt in BOpmaakXml.SchrijfXml
                    if (kvsSectie._Opmaak._Naam == opmaakNaam) {
                        tabellen.Add(tabel);
                        break;
                    }
                }
            }

            // Uses the m_OpmaakXml set by InitConvKopvNaarXml.
            m_OpmaakXml.SchrijfXml(xmlnaam, tabelsoort, sjabloonNaam, sjablonen, tabellen, modelnaam, xmlWriter);

        }

        /// <summary>
        /// Read kop-voet-Xml file and convert to Kop/Voet.
        /// If after call annuleren == true, then return false;
        /// </summary>       
        public bool ConvKopvVanXml(IWin32Window owner, string importNaam, XmlTextReader xr,
                                                    out string outmodel, out bool annuleren)
        {
            // LeesKopvXml fills the templates, the tables and the target file name, and returns
            // the model information whose name is checked against existing definitions.
            List<BOpmaakSjabloon> sjablonen;
            IList<BKopVoetTabel> kvtabellen = new List<BKopVoetTabel>();

            BOpmaakXml opmaakXml = new(this, owner);

            var metaModelInfo = opmaakXml.LeesKopvXml(
                importNaam, owner, out sjablonen, ref kvtabellen, xr, out string filename, this);

            string kopVoetNaam = metaModelInfo.ModelNaam;
            // An existing definition or a cancelled rename ends the import with false; outmodel
            // still receives the possibly renamed name.
            if (KopVoetDefinitieBestaat(ref kopVoetNaam, filename, out annuleren)) {
                outmodel = kopVoetNaam;
                return false;
            }

            using (_OpmaakDb.OpenTabelOpmaakDb(true)) {
                // Without a target file nothing is imported. If the database location contains
                // "%%", the files are closed first and that file is deleted, and true is returned.
                if (string.IsNullOrEmpty(filename)) {
                    string modPath = _OpmaakDb._Database._Locatie;
                    if (modPath.Contains("%%")) {
                        SluitAlleBestanden(); // voor wissen zodat file lock wordt opgeheven.
                        File.Delete(modPath);
                    }
                    outmodel = kopVoetNaam;
                    return true;
                }
                // Only reached with a file name; the sections are rebuilt, filled from the XML and
                // saved as a new definition.
                ConvKopvVanXml2(owner, sjablonen, metaModelInfo, kvtabellen,
                                    filename, true, metaModelInfo.XmlVersie);
                outmodel = kopVoetNaam;
                return true;
            }
        }

        /// <summary>
        /// Geeft aan of het bestand al eens geimporteerd is.
        /// </summary>
        private bool KopVoetDefinitieBestaat(ref string kopVoetNaam, string filename, out bool annuleren)
        {
            // Kostenbestand checks for a file named after the import with c_Aanvulling appended.
            // FileBased cuts names longer than 20 characters and asks the user for a name limited
            // to 20; cancelling sets annuleren and returns true, and the chosen name is then
            // checked with KopvoetAanwezig. Any other database type returns false.
            annuleren = false;
            var dbType = ConfiguratieHelper.DefaultDatabaseType;
            switch (dbType) {
                case Interfaces.BrinkDatabaseType.Kostenbestand:
                    if (File.Exists(filename + c_Aanvulling)) {
                        return true; // kopvoetmodel aanwezig  dus abort
                    }
                    break;

                case Interfaces.BrinkDatabaseType.FileBased:
                    if (kopVoetNaam.Length > 20) {
                        kopVoetNaam = kopVoetNaam.Substring(0, 20);
                        GeefNaamDlg dlg = new(ProjectResources.BRA01599191919, 
                            KopVoetBestandFoxPro.KopvoetNamen(), 20, false);
                        if (dlg.ShowDialog() == DialogResult.OK) {
                            kopVoetNaam = dlg._Naam;
                        } else {
                            annuleren = true;
                            return true;
                        }
                    }
                    if (KopVoetBestandFoxPro.KopvoetAanwezig(kopVoetNaam)){
                        return true;  // abort
                    }
                    break;
            }
            return false;
        }

        private void ConvKopvVanXml2(IWin32Window owner, IList<BOpmaakSjabloon> opmaakSjablonen,
                                            BTabelModel.MetaModelInfo metaModelInfo,
                                            IList<BKopVoetTabel> kvtabellen,
                                            string filename, bool laatste, string xmlVersie)
        {
            // Rebuilds the sections, reads the XML layouts into them and saves them as a new
            // definition at filename. Failures are logged and turned into a message; an
            // IOException uses a fixed resource text instead of its own message.
            string errCaption = string.Format(ProjectResources.BRB0712, metaModelInfo.ModelNaam);
            string melding = null;
            using (new BZandloper()) {
                try {
                    KopVoetSectiesAanmaken();
                    BOpmaakXml opmaakXml = new(this, owner);
                    opmaakXml.LeesXml(metaModelInfo, opmaakSjablonen);

                    _OpmaakDb._Database.Sluiten();  // Database moet gesloten zijn
                    // For version "1.0" with imported tables, every section's texts and rows are
                    // cleared first. Then each table whose name matches a section's layout adds
                    // one empty row and one text row per entry, so the row count and the text
                    // count stay equal.
                    if (xmlVersie == "1.0"  // compatibiliteit met versie 1.0
                            && kvtabellen is not null && kvtabellen.Count > 0)
                        {
                            foreach (BKopVoetSectie bKopSect in m_Secties) {
                                bKopSect._Tabel._Teksten.Clear();
                                bKopSect._Tabel._IsGewijzigd = false;
                                bKopSect._Opmaak.RijenLeegmaken();
                            }
                            foreach (BKopVoetSectie bKopSect in m_Secties) {
                                foreach (BKopVoetTabel kvTabel in kvtabellen) {
                                    if (bKopSect._Opmaak._Naam == kvTabel.TabelNaam()) {
                                        bKopSect._Tabel._IsGewijzigd = true;
                                        int rCount = kvTabel._Teksten.Count;
                                        for (int i = 0; i < rCount; ++i) {
                                            bKopSect._Opmaak.RijToevoegen(new BOpmaakRij());
                                            // Each text row is copied into a fresh five-element
                                            // array; a shorter source row leaves its trailing
                                            // entries null.
                                            string[] sxr = new string[5];
                                            string[] txr = kvTabel._Teksten[i];
                                            for (int ix = 0; ix < txr.Length; ++ix) {
                                                sxr[ix] = txr[ix];
                                            }
                                            bKopSect._Tabel._Teksten.Add(sxr);
                                        }
                                    }
                                }
                            }
                        }
                    // Because nieuw is true, this saves the sections and closes the files before
                    // the database is positioned at filename.
                    OpslaanAls(filename, nieuw: true, laatste);
                }
                catch (BlException bl) {
                    _logger.LogExceptionWithMessage(bl);
                    melding = bl.Message;
                }
                catch (IOException io) {
                    _logger.LogExceptionWithMessage(io);
                    melding = ProjectResources.BRB0232;
                }
                catch (Exception x) {
                    _logger.LogExceptionWithMessage(x);
                    melding = x.Message;
                }
                // The management view of the parent location is refreshed only when no error
                // occurred.
                if (melding == null) {
                    string parent = GeefParentLocatie();
                    _client.VerversBeheer(BClient.EBeheerVerversen.Status, parent);
                }
            }
            // Shown after the BZandloper scope has been disposed, and only when a failure produced
            // a message.
            if (melding != null) {
                MessageBox.Show(owner, string.Format(ProjectResources.BRB0233, melding),
                                    errCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
#endregion XML
    }
}
