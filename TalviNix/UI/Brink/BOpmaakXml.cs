/*
 * Converts layout templates between XML and the records BTabelOpmaak stores. Each SJABLOON element
 * carries name, description, shortcut, table kind and name, layout name and model as attributes,
 * with one EGS child per property record. Writing runs InitSchrijfXml (open the file and root with
 * version), then one or more SchrijfXml calls, then FinishSchrijfXml; the shared m_Schrijver
 * carries the open writer between them. Reading loads the whole file into an XmlDocument:
 * LeesXml(string) saves each template through IOpmaakUi, LeesKopvXml returns templates and
 * header/footer text tables, and LeesXml(MetaModelInfo, ...) copies read properties into matching
 * BKopVoetUi sections.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using TalviNix.BL.Brink;

namespace TalviNix.UI.Brink
{
    /// <summary>
    /// Zet opmaaksjablonen (en meetstaatmodellen, kop/voet-teksten) om naar XML en terug. Een
    /// opmaak staat erin als de records waarin ze ook bewaard wordt: eigenschap, rij, kolom en
    /// waarde (<see cref="BTabelOpmaak.GeefEigenschappen"/> en
    /// <see cref="BTabelOpmaak.VerwerkEigenschap"/>).
    /// </summary>
    public class BOpmaakXml
    {
        /// <summary>
        /// These names are the file format and reading uses the same constants, so changing one
        /// makes existing files unreadable.
        /// </summary>
        private const string c_elRoot = "OPMAAKSJABLONEN";
        private const string c_elSjabloon = "SJABLOON";
        private const string c_elEigenschap = "EGS";
        private const string c_elTabel = "KOPVOETTABEL";
        private const string c_elRegel = "REGEL";
        private const string c_elVeld = "VELD";
        private const string c_atVersie = "versie";
        private const string c_atModel = "model";

        /// <summary>
        /// Used only when reading: LeesXml saves through it and refreshes, and the section overload
        /// needs it to be a BKopVoetUi.
        /// </summary>
        private readonly IOpmaakUi m_OpmaakUi;
        private readonly IWin32Window m_Owner;
        /// <summary>
        /// Written as its integer value in the root's versie attribute; the two-argument
        /// constructor uses Major8.
        /// </summary>
        private readonly BTabelOpmaak.EOpmaakXmlVersie m_Versie;
        /// <summary>
        /// The writer open between InitSchrijfXml and FinishSchrijfXml; null when no file is open.
        /// </summary>
        private XmlTextWriter m_Schrijver;

        public BOpmaakXml(IOpmaakUi opmaakUi, IWin32Window owner)
            : this(opmaakUi, owner, BTabelOpmaak.EOpmaakXmlVersie.Major8)
        {
        }

        public BOpmaakXml(IOpmaakUi opmaakUi, IWin32Window owner, BTabelOpmaak.EOpmaakXmlVersie versie)
        {
            m_OpmaakUi = opmaakUi;
            m_Owner = owner;
            m_Versie = versie;
        }

        private string VersieTekst => ((int)m_Versie).ToString(CultureInfo.InvariantCulture);

        #region schrijven

        /// <summary>Opent het bestand en schrijft het begin; <see cref="FinishSchrijfXml"/> sluit het.</summary>
        public XmlTextWriter InitSchrijfXml(string xmlnaam)
        {
            // Indenting only adds whitespace, which reading by element name ignores.
            m_Schrijver = new XmlTextWriter(xmlnaam, Encoding.GetEncoding(1252)) { Formatting = Formatting.Indented };
            m_Schrijver.WriteStartDocument();
            m_Schrijver.WriteStartElement(c_elRoot);
            // Read back by LeesKopvXml into the MetaModelInfo it returns.
            m_Schrijver.WriteAttributeString(c_atVersie, VersieTekst);
            // Returned so callers can write their own elements inside the root before
            // FinishSchrijfXml.
            return m_Schrijver;
        }

        public void FinishSchrijfXml()
        {
            // A repeated call, or one without InitSchrijfXml, does nothing.
            if (m_Schrijver == null)
            {
                return;
            }

            // Closes the root opened in InitSchrijfXml; closing the writer then completes the file
            // on disk.
            m_Schrijver.WriteEndElement();
            m_Schrijver.WriteEndDocument();
            m_Schrijver.Close();
            // Cleared so a later section overload opens a new file instead of using the closed
            // writer.
            m_Schrijver = null;
        }

        /// <summary>De meetstaatmodellen, elk met zijn kolommen en variabelen, naar een bestand.</summary>
        public void SchrijfXml(string xmlnaam, IList<IMeetstaatModelListItem> modellen)
        {
            XmlTextWriter schrijver = InitSchrijfXml(xmlnaam);
            try
            {
                // A null list writes a file with only the root element.
                foreach (IMeetstaatModelListItem item in modellen ?? new List<IMeetstaatModelListItem>())
                {
                    // Items that are not BMeetstaatModel write nothing.
                    if (item is BMeetstaatModel model)
                    {
                        // The model writes its own elements first; its templates follow with the
                        // model name in their model attribute, which LeesKopvXml takes back as the
                        // model name.
                        model.SchrijfXml(schrijver, null);
                        foreach (BOpmaakSjabloon sjabloon in model._OpmaakSjablonen ?? new List<BOpmaakSjabloon>())
                        {
                            SchrijfSjabloon(schrijver, sjabloon, model._Naam);
                        }
                    }
                }
            }
            finally
            {
                // In finally so the root is closed and the file released even when writing throws.
                FinishSchrijfXml();
            }
        }

        /// <summary>De opmaken van een tabel naar een bestand.</summary>
        public void SchrijfXml(string xmlnaam, string tabelsoort, string tabelnaam, IList<BOpmaakSjabloon> sjablonen)
        {
            XmlTextWriter schrijver = InitSchrijfXml(xmlnaam);
            try
            {
                foreach (BOpmaakSjabloon sjabloon in sjablonen ?? new List<BOpmaakSjabloon>())
                {
                    // Table kind and name come from the arguments rather than the template, and
                    // the model attribute stays empty.
                    SchrijfSjabloon(schrijver, sjabloon, string.Empty, tabelsoort, tabelnaam);
                }
            }
            finally
            {
                FinishSchrijfXml();
            }
        }

        /// <summary>
        /// Een kop/voet-definitie in een geopend bestand: de opmaak van elke sectie en de teksten van
        /// haar tabel.
        /// </summary>
        public void SchrijfXml(string xmlnaam, string tabelsoort, string sjabloonNaam, IList<BOpmaakSjabloon> sjablonen,
            IList<BKopVoetTabel> tabellen, string modelnaam, XmlTextWriter xmlWriter)
        {
            // Prefers the given writer, then one still open from InitSchrijfXml, and only
            // otherwise opens xmlnaam; nothing here closes it, so the caller must call
            // FinishSchrijfXml.
            XmlTextWriter schrijver = xmlWriter ?? m_Schrijver ?? InitSchrijfXml(xmlnaam);
            // The writer given is the one FinishSchrijfXml closes.
            m_Schrijver = schrijver;
            foreach (BOpmaakSjabloon sjabloon in sjablonen ?? new List<BOpmaakSjabloon>())
            {
                SchrijfSjabloon(schrijver, sjabloon, modelnaam, tabelsoort, sjabloonNaam);
            }

            foreach (BKopVoetTabel tabel in tabellen ?? new List<BKopVoetTabel>())
            {
                // The KOPVOETTABEL, REGEL and VELD nesting is exactly what LeesKopvXml walks to
                // rebuild _Teksten line by line.
                schrijver.WriteStartElement(c_elTabel);
                schrijver.WriteAttributeString("naam", tabel._SectieNaam);
                schrijver.WriteAttributeString(c_atModel, modelnaam ?? string.Empty);
                foreach (string[] regel in tabel._Teksten)
                {
                    schrijver.WriteStartElement(c_elRegel);
                    foreach (string veld in regel)
                    {
                        // Null fields are written empty and come back as empty strings, not null.
                        schrijver.WriteElementString(c_elVeld, veld ?? string.Empty);
                    }

                    schrijver.WriteEndElement();
                }

                schrijver.WriteEndElement();
            }
        }

        /// <summary>
        /// Takes table kind and name from the template itself; used for model templates.
        /// </summary>
        private static void SchrijfSjabloon(XmlWriter schrijver, BOpmaakSjabloon sjabloon, string model)
        {
            SchrijfSjabloon(schrijver, sjabloon, model, sjabloon.TabelSoort, sjabloon.TabelNaam);
        }

        private static void SchrijfSjabloon(XmlWriter schrijver, BOpmaakSjabloon sjabloon, string model, string tabelsoort, string tabelnaam)
        {
            BTabelOpmaak opmaak = sjabloon.Opmaak;
            schrijver.WriteStartElement(c_elSjabloon);
            schrijver.WriteAttributeString("naam", sjabloon.Naam ?? string.Empty);
            schrijver.WriteAttributeString("omschrijving", sjabloon.Omschrijving ?? string.Empty);
            // Invariant culture keeps numbers readable the same way under any regional setting.
            schrijver.WriteAttributeString("sneltoets", sjabloon.Sneltoets.ToString(CultureInfo.InvariantCulture));
            schrijver.WriteAttributeString("tabelsoort", tabelsoort ?? string.Empty);
            schrijver.WriteAttributeString("tabelnaam", tabelnaam ?? string.Empty);
            // With no layout this is empty and no EGS children follow, so reading builds an empty
            // BTabelOpmaak with an empty name.
            schrijver.WriteAttributeString("opmaak", opmaak?._Naam ?? string.Empty);
            schrijver.WriteAttributeString(c_atModel, model ?? string.Empty);
            if (opmaak != null)
            {
                foreach ((EgsID id, int rij, int kolom, string waarde) in opmaak.GeefEigenschappen(false))
                {
                    schrijver.WriteStartElement(c_elEigenschap);
                    // The id is EgsID's integer value, so those values must stay fixed for written
                    // files to map back to the same properties.
                    schrijver.WriteAttributeString("id", ((int)id).ToString(CultureInfo.InvariantCulture));
                    schrijver.WriteAttributeString("rij", rij.ToString(CultureInfo.InvariantCulture));
                    schrijver.WriteAttributeString("kolom", kolom.ToString(CultureInfo.InvariantCulture));
                    schrijver.WriteAttributeString("waarde", waarde ?? string.Empty);
                    schrijver.WriteEndElement();
                }
            }

            schrijver.WriteEndElement();
        }

        #endregion schrijven

        #region lezen

        /// <summary>
        /// Leest de opmaken van een bestand en bewaart ze als opmaken van de tabel (een bestaande
        /// opmaak met dezelfde naam wordt overschreven); daarna wordt de lijst ververst.
        /// </summary>
        public void LeesXml(string xmlnaam)
        {
            var document = new XmlDocument();
            document.Load(xmlnaam);
            // GetElementsByTagName finds SJABLOON at any depth below the root, not only as direct
            // children.
            foreach (XmlElement element in document.DocumentElement.GetElementsByTagName(c_elSjabloon))
            {
                BOpmaakSjabloon sjabloon = LeesSjabloon(element);
                bool opgeslagen = false;
                // Warns only when Opslaan returns false without setting opgeslagen; a failed
                // template does not stop the others.
                if (!m_OpmaakUi.Opslaan(sjabloon, true, ref opgeslagen, true) && !opgeslagen)
                {
                    MessageBox.Show(m_Owner, "De opmaak '" + sjabloon.Naam + "' is niet ingelezen.", Path.GetFileName(xmlnaam),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            // One refresh after all templates instead of one per template.
            m_OpmaakUi.Verversen();
        }

        /// <summary>
        /// Leest een kop/voet-bestand: de opmaken van de secties en de teksten van hun tabellen. De
        /// lezer staat op het bestand; <paramref name="filename"/> wordt de naam van de kop/voet in
        /// de map van de kop/voet-definities (leeg als het bestand geen opmaak bevat).
        /// </summary>
        public BTabelModel.MetaModelInfo LeesKopvXml(string importNaam, IWin32Window owner, out List<BOpmaakSjabloon> sjablonen,
            ref IList<BKopVoetTabel> kvtabellen, XmlTextReader xr, out string filename, BKopVoetUi kopVoetUi)
        {
            var document = new XmlDocument();
            if (xr != null)
            {
                document.Load(xr);
            }
            else
            {
                document.Load(importNaam);
            }

            XmlElement root = document.DocumentElement;
            // GetAttribute returns an empty string when the version is missing.
            var metaModelInfo = new BTabelModel.MetaModelInfo(root.GetAttribute(c_atVersie));
            sjablonen = new List<BOpmaakSjabloon>();
            foreach (XmlElement element in root.GetElementsByTagName(c_elSjabloon))
            {
                sjablonen.Add(LeesSjabloon(element));
                // The first non-empty model attribute among the templates sets the model name;
                // later ones are ignored.
                if (metaModelInfo.ModelNaam.Length == 0)
                {
                    metaModelInfo.ModelNaam = element.GetAttribute(c_atModel);
                }
            }

            // Tables are appended to the caller's list; a null reference gets a new list.
            kvtabellen ??= new List<BKopVoetTabel>();
            foreach (XmlElement element in root.GetElementsByTagName(c_elTabel))
            {
                var tabel = new BKopVoetTabel(element.GetAttribute("naam"));
                // Searching within this table element keeps each line under its own table.
                foreach (XmlElement regel in element.GetElementsByTagName(c_elRegel))
                {
                    var velden = new List<string>();
                    foreach (XmlElement veld in regel.GetElementsByTagName(c_elVeld))
                    {
                        velden.Add(veld.InnerText);
                    }

                    tabel._Teksten.Add(velden.ToArray());
                }

                kvtabellen.Add(tabel);
            }

            if (metaModelInfo.ModelNaam.Length == 0)
            {
                // Example: with no model attribute, an import named "Rapport.xml" gives ModelNaam
                // "Rapport".
                metaModelInfo.ModelNaam = Path.GetFileNameWithoutExtension(importNaam);
            }

            string map = Path.GetDirectoryName(importNaam) ?? string.Empty;
            // Example: templates in "map\x.xml" with model "Kop" give "map\Kop" without extension;
            // a file without templates gives an empty name.
            filename = sjablonen.Count == 0 ? string.Empty : Path.Combine(map, metaModelInfo.ModelNaam);
            return metaModelInfo;
        }

        /// <summary>
        /// Zet de gelezen opmaken in de secties van de kop/voet met dezelfde opmaaknaam.
        /// </summary>
        public void LeesXml(BTabelModel.MetaModelInfo metaModelInfo, IList<BOpmaakSjabloon> opmaakSjablonen)
        {
            // Only a BKopVoetUi has sections, so otherwise nothing is applied.
            if (!(m_OpmaakUi is BKopVoetUi kopVoetUi))
            {
                return;
            }

            foreach (Sectie sectie in Enum.GetValues(typeof(Sectie)))
            {
                // Sections without data or without a layout are skipped.
                if (!kopVoetUi.GeefSectieData(sectie, true, out BKopVoetTabel _, out BTabelOpmaak opmaak) || opmaak == null)
                {
                    continue;
                }

                foreach (BOpmaakSjabloon sjabloon in opmaakSjablonen ?? new List<BOpmaakSjabloon>())
                {
                    // Matched by layout name, ignoring case, not by template name; the break makes
                    // the first match win.
                    if (sjabloon.Opmaak != null && string.Equals(sjabloon.Opmaak._Naam, opmaak._Naam, StringComparison.OrdinalIgnoreCase))
                    {
                        // Cleared first so the read properties replace, rather than merge with,
                        // those the section had.
                        opmaak.RijenLeegmaken();
                        foreach ((EgsID id, int rij, int kolom, string waarde) in sjabloon.Opmaak.GeefEigenschappen(false))
                        {
                            opmaak.VerwerkEigenschap(BToegepasteGridEigenschap.MaakTGE(id, waarde), kolom, rij);
                        }

                        break;
                    }
                }
            }
        }

        private static BOpmaakSjabloon LeesSjabloon(XmlElement element)
        {
            // A missing or non-numeric shortcut leaves sneltoets at 0.
            int.TryParse(element.GetAttribute("sneltoets"), NumberStyles.Integer, CultureInfo.InvariantCulture, out int sneltoets);
            var sjabloon = new BOpmaakSjabloon(0, element.GetAttribute("naam"), element.GetAttribute("omschrijving"), sneltoets,
                element.GetAttribute("tabelsoort"), element.GetAttribute("tabelnaam"));
            var opmaak = new BTabelOpmaak(element.GetAttribute("opmaak"));
            foreach (XmlElement egs in element.GetElementsByTagName(c_elEigenschap))
            {
                // EGS records with a non-numeric id, row or column are skipped without notice; a
                // missing value becomes an empty string.
                if (int.TryParse(egs.GetAttribute("id"), NumberStyles.Integer, CultureInfo.InvariantCulture, out int id)
                    && int.TryParse(egs.GetAttribute("rij"), NumberStyles.Integer, CultureInfo.InvariantCulture, out int rij)
                    && int.TryParse(egs.GetAttribute("kolom"), NumberStyles.Integer, CultureInfo.InvariantCulture, out int kolom))
                {
                    // VerwerkEigenschap takes column before row, the same order
                    // LeesXml(MetaModelInfo, ...) uses.
                    opmaak.VerwerkEigenschap(BToegepasteGridEigenschap.MaakTGE((EgsID)id, egs.GetAttribute("waarde")), kolom, rij);
                }
            }

            sjabloon.Opmaak = opmaak;
            return sjabloon;
        }

        #endregion lezen
    }
}
