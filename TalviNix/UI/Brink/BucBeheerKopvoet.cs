/*
 * Manages the list of header/footer definitions (the "kopvoet" items) in a panel built on
 * BucBeheerBestanden, with storage reached through an IKopVoetBestand resolved for the configured
 * database type. Every menu action records telemetry, does its work and sends any exception to
 * both the logger and the client's message display. Outside SQL Server, renaming takes two steps:
 * ListViewItemWijzigen records the old and new names, and ListViewItemIsGewijzigd applies them
 * through HernoemenInDatabase once the item leaves edit mode. Copy and paste work the same way:
 * Kopieren remembers a name in CopyName, and Plakken saves a copy under a free name and then
 * rereads the list.
 */
using TalviNix.BL.Brink;
using TalviNix.Business.Interfaces;
using TalviNix.Configuratie;
using TalviNix.Data;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Extensions.Logging;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace TalviNix.UI.Brink
{
    /// <summary>
    /// The standard ToolboxItem(false) attribute keeps this control out of the Windows Forms
    /// designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class BucBeheerKopvoet : BucBeheerBestanden
    {
        #region Constante

        /// <summary>
        /// A reserved name. ControleerNaamInDatabase rejects it as a user name. Export uses it as
        /// the title for file-based storage, and import uses it as the temporary record name before
        /// renaming.
        /// </summary>
        private const string c_KopvoetTabelNaam = "kopvoet";
        /// <summary>
        /// Caps user-chosen names: ListViewItemWijzigen truncates to it and CreateNewName fits its
        /// "(n)" suffix within it.
        /// </summary>
        public const int c_KopvoettekstBestandsnaamMaxLengte = 20;

        #endregion

        /// <summary>
        /// The rename waiting between ListViewItemWijzigen and ListViewItemIsGewijzigd. It stays
        /// null when the SQL Server path is taken.
        /// </summary>
        private KopVoetNaamWijzigen m_KopVoetNaamWijzigen;
        public string NewName { get; set; }
        /// <summary>
        /// Set by Kopieren and read by Plakken and CreateNewName. It is not cleared after pasting,
        /// so repeated pastes keep producing numbered copies of the same source.
        /// </summary>
        public string CopyName { get; set; }

        private readonly IKopVoetBestand _kopVoetBestand;
        private IContainer components;

        #region construeren

        /// <summary>
        /// InitializeComponent runs first, and the storage object must be resolved before
        /// LeesLijst, which uses it to build the list. The base receives the Kopvoet view, the
        /// ".xtk" extension and a one-element column array.
        /// </summary>
        public BucBeheerKopvoet(string staDirectory) :
            base(BucTreeListView.Controlweergave.Kopvoet, staDirectory, false, ".xtk", null, null,
                Business.Interfaces.EMapContext.Onbekend, new BucTreeListView.EKolom[1])
        {
            InitializeComponent();
            _kopVoetBestand = IoC.Resolve<IKopVoetBestand>(ConfiguratieHelper.DefaultDatabaseType);
            LeesLijst(_Directory);
        }

        #endregion construeren

        #region Bestanden.

        /// <summary>
        /// Leest de lijst met opgegeven bestanden
        /// </summary>
        /// <param name="directory"></param>
        private void LeesLijst(string directory)
        {
            // Replaces the whole list with a fresh one from storage. The methods below only update
            // the list in place when it is a BestandenLijst.
            _BestandenLijst = _kopVoetBestand.MaakDirectoryLijst(directory);
        }

        /// <summary>
        /// Zet het menu per selectie op activatieve of niet.
        /// </summary>
        public override void SetMenuStatus()
        {
            // Turns off five file commands that do not apply to header/footer items, passing false
            // for both flags.
            SetMenuStatus(CMNU_BESTAND_OPENEN_ALS_REFERENTIE, false, false);
            SetMenuStatus(CMNU_BESTAND_VERPLAATSEN, false, false);
            SetMenuStatus(CMNU_BESTAND_VRIJGEVEN, false, false);
            SetMenuStatus(CMNU_BESTAND_CONTROLEREN, false, false);
            SetMenuStatus(CMNU_BESTAND_REPAREREN, false, false);
        }

        #region bestand verwijderen, hernoemen, etc

        /// <summary>
        /// Checks the new name first. If it is rejected, the message is shown, the view is
        /// refreshed and storage is left untouched. If it passes, the storage record is renamed and
        /// the in-memory list is updated by removing and adding an entry rather than rereading it.
        /// Nothing happens except a refresh when the list is not a BestandenLijst.
        /// </summary>
        public void HernoemenInDatabase(string oudeNaam, string nieuweNaam)
        {
            if (_BestandenLijst is BestandenLijst bestandenLijst)
            {
                var msg = ControleerNaamInDatabase(nieuweNaam);
                if (!string.IsNullOrEmpty(msg))
                {
                    ToonMeldingStr(msg);
                    Verversen(true, false);
                    return;
                }
                _kopVoetBestand.Hernoemen(oudeNaam, nieuweNaam);

                bestandenLijst.BestandVerwijderen(oudeNaam);
                bestandenLijst.BestandToevoegen(nieuweNaam);
            }
            Verversen(true, false);
        }

        /// <summary>
        /// Returns null when the name is acceptable, otherwise the message to show. The checks run
        /// in order: empty, equal to the reserved name ignoring case (so "KOPVOET" is refused),
        /// then already present according to ZoekIdent. The duplicate check is skipped when the
        /// list is not a BestandenLijst.
        /// </summary>
        internal string ControleerNaamInDatabase(string naam)
        {
            if (string.IsNullOrEmpty(naam))
                return ProjectResources.BRB0230;
            if (string.Compare(naam, c_KopvoetTabelNaam, StringComparison.OrdinalIgnoreCase) == 0)
                return ProjectResources.BRB0229;
            if (_BestandenLijst is BestandenLijst bestandenLijst)
                if (bestandenLijst.ZoekIdent(naam) >= 0)
                    return string.Format(ProjectResources.BRB0497, naam);

            return null;
        }

        /// <summary>
        /// Case-insensitive scan of the list from the last entry to the first. It returns false
        /// when the list is not a BestandenLijst, so CreateNewName then accepts its first
        /// candidate.
        /// </summary>
        private bool NaamBestaat(string bestandsnaam)
        {
            if (_BestandenLijst is BestandenLijst bestandenLijst)
                for (int i = bestandenLijst.Aantal() - 1; i >= 0; i--)
                    if (string.Compare(bestandsnaam, bestandenLijst[i], true) == 0)
                        return true;
            return false;
        }

        /// <summary>
        /// Opens a child window in the client's MDI form. With nieuw set, a window is always
        /// created. Otherwise nothing happens when a document window for the combined path is
        /// already open, so opening the same item twice gives no duplicate window.
        /// </summary>
        private void ToonKopvoetVenster(string kvbDir, string kvbNaam, bool alleenlezen, bool nieuw)
        {
            var pad = Path.Combine(kvbDir, kvbNaam);
            if (nieuw || _client.ZoekDocumentVenster(pad) == null)
            {
                var child = new BKopVoetChild(kvbDir, kvbNaam, this, alleenlezen)
                {
                    MdiParent = _client.Form
                };

                child.Show();
            }
        }

        public override void Verwijderen()
        {
            try
            {
                _telemetryClient.TrackMenuItem("BucBeheerKopvoet.Verwijderen");
                // Deletion of the selected items is handled by the base class helper.
                LVI_Verwijderen();
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(this, ex);
            }
        }

        /// <summary>
        /// Storage is deleted first, then the in-memory entry, then the view is refreshed. If the
        /// storage call throws, the list is left as it was.
        /// </summary>
        public void Verwijderen(string bestand)
        {
            _kopVoetBestand.Verwijderen(bestand);

            if (_BestandenLijst is BestandenLijst bestandenLijst)
            {
                bestandenLijst.BestandVerwijderen(bestand);
            }
            Verversen(true, false);
        }

        /// <summary>
        /// On SQL Server the base class handles the rename. Otherwise the rename is only recorded
        /// here and carried out later in ListViewItemIsGewijzigd. A name longer than 20 characters
        /// is cut to its first 20 with a warning; for example, a 25-character entry keeps
        /// characters 1 to 20. Returning true accepts the edit.
        /// </summary>
        protected override bool ListViewItemWijzigen(string nieuweText, UltraListViewItem lvi)
        {
            var databaseType = ConfiguratieHelper.DefaultDatabaseType;
            if (databaseType == BrinkDatabaseType.MicrosoftSqlServer)
                return base.ListViewItemWijzigen(nieuweText, lvi);
            m_KopVoetNaamWijzigen = new KopVoetNaamWijzigen
            {
                OudeNaam = lvi.Text,
                NieuweNaam = nieuweText,
                ListViewItem = lvi
            };
            if (m_KopVoetNaamWijzigen.NieuweNaam.Length > c_KopvoettekstBestandsnaamMaxLengte)
            {
                m_KopVoetNaamWijzigen.NieuweNaam = m_KopVoetNaamWijzigen.NieuweNaam.Substring(0, c_KopvoettekstBestandsnaamMaxLengte);
                MessageBox.Show(string.Format(ProjectResources.BRB0491, m_KopVoetNaamWijzigen.NieuweNaam), ProjectResources.BRB0490,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return true;
        }

        protected override bool IsAutorisatieNodig(ToolBase tool)
        {
            // No toolbar tool in this panel asks for authorization.
            return false;
        }

        public override void DefaultActie(object sender, EventArgs e)
        {
            Openen();
        }

        public override void Openen()
        {
            try
            {
                _telemetryClient.TrackMenuItem("BucBeheerKopvoet.Openen");
                // Both values come back through out parameters. An empty file name means nothing
                // usable is selected, and the open is skipped.
                GeefBestand(out var directoryNaam, out var geselecteerdBestand);
                if (!string.IsNullOrEmpty(geselecteerdBestand))
                {
                    // er is een geldige item in de lijst (folder of bestand) geselecteerd
                    ToonKopvoetVenster(directoryNaam, geselecteerdBestand, false, false);
                }
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(this, ex);
            }
        }

        public override void Nieuw()
        {
            try
            {
                _telemetryClient.TrackMenuItem("BucBeheerKopvoet.Nieuw");
                // An empty name with nieuw set to true always opens a fresh window in the panel's
                // directory.
                ToonKopvoetVenster(_Directory, string.Empty, false, true);
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(this, ex);
            }
        }

        public override void Hernoemen()
        {
            try
            {
                _telemetryClient.TrackMenuItem("BucBeheerKopvoet.Hernoemen");
                LVI_Hernoemen();
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(this, ex);
            }
        }

        public override void Kopieren()
        {
            try
            {
                _telemetryClient.TrackMenuItem("BucBeheerKopvoet.Kopieren");
                var databaseType = ConfiguratieHelper.DefaultDatabaseType;
                // On SQL Server the clipboard helpers are used, and CopyName is neither set nor
                // read.
                if (databaseType == BrinkDatabaseType.MicrosoftSqlServer)
                {
                    ClipboardNodeToClipb();
                    return;
                }
                var items = _ListView.SelectedItems;
                if (items.Count > 0)
                {
                    // With several items selected, only the first is remembered.
                    var index = items[0].Index;
                    var selectedItem = _ListView.Items[index];
                    CopyName = selectedItem.Text;
                }
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(this, ex);
            }
        }

        public override void Plakken()
        {
            try
            {
                _telemetryClient.TrackMenuItem("BucBeheerKopvoet.Plakken");
                var databaseType = ConfiguratieHelper.DefaultDatabaseType;
                if (databaseType == BrinkDatabaseType.MicrosoftSqlServer)
                {
                    ClipboardClipbToNode();
                    return;
                }
                // Pasting before anything has been copied only shows a message.
                if (string.IsNullOrEmpty(CopyName))
                {
                    ToonMeldingStr(ProjectResources.BRB0501);
                    return;
                }
                // Pasting opens the source, reads its sections, marks everything changed, saves it
                // under the new name and closes its files. The list is then reread from storage
                // rather than updated in place.
                var naamKopieStukje = CreateNewName();

                var kopieKopVoet = new BKopVoetUi(CopyName, false, CopyName);
                kopieKopVoet.LeesSecties();
                kopieKopVoet.ZetAllenGewijzigd();
                kopieKopVoet.OpslaanAls(naamKopieStukje);
                kopieKopVoet.SluitAlleBestanden();
                LeesLijst(_Directory);
                Verversen(true, false);
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(this, ex);
            }
        }

        /// <summary>
        /// Appends "(1)" and raises the number until NaamBestaat finds no match. The local function
        /// reads versionNumber through its closure, so each increment changes the next candidate.
        /// If the name plus suffix is longer than 20 characters, the name is shortened. Example:
        /// "Factuur" gives "Factuur(1)", or "Factuur(2)" if that exists. A 19-character name keeps
        /// its first 17 characters plus "(1)", and at "(10)" it keeps 16.
        /// </summary>
        private string CreateNewName()
        {
            var originalName = CopyName;
            var versionNumber = 1;

            string AssembleNewName()
            {
                var versionText = $"({versionNumber})";
                if (originalName.Length + versionText.Length > c_KopvoettekstBestandsnaamMaxLengte)
                {
                    return originalName.Substring(0, c_KopvoettekstBestandsnaamMaxLengte - versionText.Length) + versionText;
                }
                return originalName + versionText;
            }

            var newName = AssembleNewName();

            while (NaamBestaat(newName))
            {
                versionNumber++;
                newName = AssembleNewName();
            }

            return newName;
        }

        public override void Exporteren()
        {
            BKopVoetUi bKopVoetUi = null;
            XmlTextWriter xtwXmlFileWriter = null;
            try
            {
                _telemetryClient.TrackMenuItem("BucBeheerKopvoet.Exporteren");
                var items = _ListView.SelectedItems;
                // Export needs exactly one selected item. Selecting several shows a warning, and
                // selecting none returns silently.
                if (items.Count != 1)
                {
                    if (items.Count > 1)
                    {
                        MessageBox.Show(ProjectResources.BRB0503, ProjectResources.BRB0502, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    return;
                }
                string naam;
                var ffXml = ProjectResources.BRB0504;
                // The default XML version is passed by reference, so the dialog may change the
                // version used for the export.
                var exportActieTypeBRO = BTabelOpmaak.EOpmaakXmlVersie.VERSIE_V2_13;
                var xmlReferentieNaam = BucBeheerOpmaken.VraagXmlNaam(this, ffXml, false, ref exportActieTypeBRO);
                if (string.IsNullOrEmpty(xmlReferentieNaam))
                    return;

                using (new BZandloper())
                {
                    foreach (var t in items)
                    {
                        naam = (t).Text;
                        var bestandsNaam = _kopVoetBestand.MaakBestandsNaam(naam);
                        // File-based storage exports under the reserved title, and other storage
                        // under the item's own name.
                        var titel = _kopVoetBestand.IsFileBased ? c_KopvoetTabelNaam : naam;
                        bKopVoetUi = new BKopVoetUi(bestandsNaam, true, titel);
                        // The writer is passed by reference, so the init call can supply the
                        // writer that ConvKopvNaarXml then writes to.
                        bKopVoetUi.InitConvKopvNaarXml(this, xmlReferentieNaam, ref xtwXmlFileWriter, exportActieTypeBRO);
                        _bucStatusbar.StatusbarMsg(string.Format(ProjectResources.BRB0506, naam));
                        bKopVoetUi.ConvKopvNaarXml(xmlReferentieNaam, bKopVoetUi, naam, xtwXmlFileWriter);
                    }
                }
                // Finishing is called once on the last instance created in the loop. The finally
                // block disposes it whether or not an exception occurred.
                bKopVoetUi?.FinishConvKopvNaarXml();
                _bucStatusbar.StatusbarMsg("");
                return;
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(this, ex);
            }
            finally
            {
                bKopVoetUi?.Dispose();
            }
        }

        public override void Importeren()
        {
            try
            {
                _telemetryClient.TrackMenuItem("BucBeheerKopvoet.Importeren");
                using (new BZandloper())
                {
                    var xmlnaam = BucBeheerOpmaken.VraagXmlNaam(this, ProjectResources.BRB0507,true);
                    if (string.IsNullOrEmpty(xmlnaam))
                        return;

                    // Setting XmlResolver to null stops the reader from resolving external
                    // resources referenced by the file.
                    var xmlTextReader = new XmlTextReader(xmlnaam) { XmlResolver = null };
                    var targetBestandsNaam = _Directory;

                    // File-based storage imports into a new file whose name is a GUID in "N"
                    // format (32 hex digits). Other storage imports against the directory itself
                    // under the reserved name.
                    if (_kopVoetBestand.IsFileBased)
                    {
                        var guid = Guid.NewGuid().ToString("N");
                        targetBestandsNaam = _kopVoetBestand.MaakBestand(_Directory, guid);
                    }
                    var bKopVoetUi = new BKopVoetUi(targetBestandsNaam, false, c_KopvoetTabelNaam);
                    if (!bKopVoetUi.ConvKopvVanXml(this, xmlnaam, xmlTextReader, out var naam, out var definitieInXmlAanwezig))
                    {
                        // When conversion fails and the XML holds no definition, the partly
                        // created target is closed and deleted after the warning. A failed
                        // conversion where a definition is present falls through to the refresh.
                        if (!definitieInXmlAanwezig)
                        {
                            MessageBox.Show(ProjectResources.BRB0508, string.Format(ProjectResources.BRB0712, naam), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            bKopVoetUi.SluitAlleBestanden();
                            bKopVoetUi.Verwijderen();
                            return;
                        }
                    }
                    // For database storage, when the XML holds no definition, the record imported
                    // under the reserved name is renamed to the name read from the XML.
                    // HernoemenInDatabase may still refuse that name, for example if it already
                    // exists.
                    if (!_kopVoetBestand.IsFileBased && !definitieInXmlAanwezig)
                    {
                        HernoemenInDatabase(c_KopvoetTabelNaam, naam);
                    }
                    Verversen(true, false);
                }
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(this, ex);
            }
        }

        #endregion

        #endregion

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // Each time the panel gains focus, the list is refreshed and redisplayed inside a
            // BZandloper scope, as long as a list exists.
            if (_BestandenLijst != null)
            {
                using (new BZandloper())
                {
                    _BestandenLijst.Verversen();
                    ToonBestanden();
                }
            }
        }

        protected override void ListViewItemIsGewijzigd(object sender, ItemExitedEditModeEventArgs e)
        {
            // Only the item recorded by ListViewItemWijzigen triggers the rename. Edits on other
            // items, or any edit on the SQL Server path, are ignored.
            if (m_KopVoetNaamWijzigen == null)
                return;
            if (e.Item != m_KopVoetNaamWijzigen.ListViewItem)
                return;
            HernoemenInDatabase(m_KopVoetNaamWijzigen.OudeNaam, m_KopVoetNaamWijzigen.NieuweNaam);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, before the base
            // class cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Holds one pending rename: the text before editing, the possibly truncated new text and
        /// the item being edited.
        /// </summary>
        private class KopVoetNaamWijzigen
        {
            public string OudeNaam { get; set; }
            public string NieuweNaam { get; set; }
            public UltraListViewItem ListViewItem { get; set; }
        }

    }
}
