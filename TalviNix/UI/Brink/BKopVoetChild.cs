/*
 * Hosts an editor window for a header/footer text file. The constructor opens an existing file, or
 * creates a new one in the temp location, and wraps it in a BKopVoetUi. MaakUcRechts builds a
 * BKopVoetGrid that shows one section at a time: the cover page, or the header or footer of page 1
 * or of all pages. Ribbon clicks arrive through ToolClickKopvoet, which inserts bracketed
 * placeholders into the active cell, switches section or opens property dialogs, and LeesGrid
 * copies grid edits back into the section table whenever a cell is left. Saving goes through
 * Opslaan, which uses OpslaanAls for new files, and AfsluitenForm asks about unsaved work on
 * close; the flag field m_BestandMode decides which of these paths run.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.BL.Brink.Extensions;
using TalviNix.BL.Exceptions;
using TalviNix.Configuratie;
using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Extensions;
using TalviNix.Data;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Extensions;
using TalviNix.UI.Programma;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Brink
{
    /// <summary> 
    ///   Hierin zit de kopvoet-editor voor IXTAVO-kopvoetbestanden.
    /// </summary> 
    public partial class BKopVoetChild : BGridChild
    {
        /// <summary>
        /// Fixed name used in two places: as the instance name for file-based storage in the
        /// constructor, and as the old name handed to HernoemenInDatabase after a database Save As.
        /// </summary>
        private const string c_Kopvoet = "kopvoet";
        /// <summary>
        /// Key of the context menu that OnLoad attaches to this form.
        /// </summary>
        public const string CMNU_POPUPMENU_KOPVOET = "Wijzigen Kopvoet Popupmenu";

        /// <summary>
        /// Tool keys of the header/footer ribbon; ToolClickKopvoet compares e.Tool.Key against
        /// these strings, so each value must stay equal to the key of its ribbon tool.
        /// </summary>
        public const string MNU_KOPVOET_SNELONDERDELEN = "Snelonderdelen kopvoet";
        public const string MNU_KOPVOET_SNEL_DATUM = "Datum kopvoet";
        public const string MNU_KOPVOET_SNEL_TIJD = "Tijd kopvoet";
        public const string MNU_KOPVOET_SNEL_KLANTNAAM = "Klantnaam kopvoet";
        public const string MNU_KOPVOET_SNEL_NAAM = "Naam kopvoet";
        public const string MNU_KOPVOET_SNEL_DOCUMENT = "Document kopvoet";
        public const string MNU_KOPVOET_SNEL_PAGINA = "Pagina kopvoet";
        public const string MNU_KOPVOET_SNEL_AANTAL_PAGINAS = "Aantal paginas kopvoet";
        public const string MNU_KOPVOET_STREPEN = "Strepen kopvoet";
        public const string MNU_KOPVOET_STREEP_ENKEL = "Streep kopvoet";
        public const string MNU_KOPVOET_STREEP_DUBBEL = "Dubbele streep kopvoet";
        public const string MNU_KOPVOET_EIGENSCHAPPEN = "Begrotingseigenschappen kopvoet";
        public const string MNU_KOPVOET_EGS_OMSCHRIJVING = "Omschrijving kopvoet";
        public const string MNU_KOPVOET_EGS_UURLOON = "Uurloon kopvoet";
        public const string MNU_KOPVOET_EGS_TOTAAL = "Totaal kopvoet";
        public const string MNU_KOPVOET_EGS_UREN = "Uren kopvoet";
        public const string MNU_KOPVOET_EGS_BRUTO_VLOEROPPERVLAK = "Oppervlakte kopvoet";
        public const string MNU_KOPVOET_EGS_BRUTO_GEBOUWINHOUD = "Inhoud kopvoet";
        public const string MNU_KOPVOET_EGS_MJOB_TOTAAL = "Totaal MJOB kopvoet";
        public const string MNU_KOPVOET_EGS_MJOB_PERIODE = "MJOB periode kopvoet";
        public const string MNU_KOPVOET_EGS_MJOB_CONTANTE_WAARDE_TOTAAL = "Totaal CW kopvoet";
        public const string MNU_KOPVOET_EGS_MJOB_CONTANTE_WAARDE_JAAR = "Jaar CW kopvoet";
        public const string MNU_KOPVOET_EGS_MJOB_INVESTERING = "Totaal investering kopvoet";
        public const string MNU_KOPVOET_EGS_MJOB_OPLEVERJAAR = "Opleverjaar kopvoet";
        public const string MNU_KOPVOET_GRID_SECTIE_ALGEMEEN = "Algemeen kopvoet";
        public const string MNU_KOPVOET_GRID_SECTIE_KOLOM = "Kolom kopvoet";
        public const string MNU_KOPVOET_GRID_SECTIE_RIJ = "Rij kopvoet";
        public const string MNU_KOPVOET_GRID_SECTIE_VELD = "Veld kopvoet";
        public const string MNU_KOPVOET_AFBEELDING = "Afbeelding kopvoet";
        /// <summary>
        /// Section tool keys; ToolClickKopvoet maps each of them to one Sectie value passed to
        /// ToonSectie.
        /// </summary>
        public const string MNU_KOPVOET_SECTIE_VOORBLAD = "Voorblad";
        public const string MNU_KOPVOET_SECTIE_KOP_PAGINAX = "Kop alle";
        public const string MNU_KOPVOET_SECTIE_KOP_PAGINA1 = "Kop pagina 1";
        public const string MNU_KOPVOET_SECTIE_VOET_PAGINAX = "Voet alle";
        public const string MNU_KOPVOET_SECTIE_VOET_PAGINA1 = "Voet pagina 1";

        /// <summary>
        /// Bit flags: they are tested with &amp; and extended with |= in OnClosing, so a file can
        /// be Nieuw and AlleenLezen at the same time. Nieuw is replaced by Normaal only after
        /// OpslaanAls succeeds for a new file, and ToonSectie overwrites the whole value with
        /// AlleenLezen when the file is missing.
        /// </summary>
        private BGridChild.EBestandMode m_BestandMode;
        /// <summary>
        /// Owns the opened file and its sections; it supplies the section tables and format for the
        /// grid and is disposed in OnClosed.
        /// </summary>
        private readonly BKopVoetUi m_KopVoetUi;
        /// <summary>
        /// Section currently shown in the grid; Sectie.Geen until MaakBucGrid loads the cover page.
        /// It is passed to VeldAfbeelding and used in the window title.
        /// </summary>
        private Sectie m_Sectie;

        private readonly IBrinkDatabaseFactoryProvider _brinkDatabaseFactoryProvider = IoC.Resolve<IBrinkDatabaseFactoryProvider>();

        /// <summary>
        /// Name without directory, shown in titles and message boxes; after Save As of a new file
        /// it becomes the chosen file name without extension.
        /// </summary>
        private string m_BestandsNaam;

        [Browsable(false)]
        public BKopVoetUi KopVoetUi => m_KopVoetUi;

        /// <summary>
        /// One grid for all sections: ToonSectie swaps its _Tabel and _Opmaak, so every edit method
        /// works on the section currently shown.
        /// </summary>
        private BucGrid m_UcGrid;

        private BucBeheerKopvoet m_BucBeheerKopvoet;

        [Browsable(false)]
        public BucBeheerKopvoet BucBeheerKopvoet => m_BucBeheerKopvoet;

        /// <summary>
        /// Menu keys that SetMenuFuncties switches off while mode is true and on otherwise.
        /// </summary>
        [Browsable(false)]
        public static List<string> GridNegeerMenuFuncties { get; } = ["Nieuwe regel speciaal"];
        /// <summary>
        /// Designer-only constructor; the error flag of Obsolete makes any call from code a compile
        /// error, and it leaves the readonly m_KopVoetUi unset.
        /// </summary>
        [Obsolete("Is niet Obsolete: Constructor toegevoegd om de designer te laden, mag niet gebruikt worden voor andere redenen", true)]
        [SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Constructor toegevoegd om de designer te laden, mag niet gebruikt worden voor andere redenen")]
        protected BKopVoetChild()
        {
            InitializeComponent();
        }
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="kvbDir">Directory waarin de kopvoettekstbestanden staan
        /// Dit hoeft geen IXTAVO_LOCATIE te zijn</param>
        /// <param name="kvbNaam">Naam van het kopvoettekstbestand</param>
        /// <param name="bkvb">BverwBeheerKopvoet.</param>
        /// <param name="alleenlezen">Geef aan of we het bestand in alleen lezen moeten openen</param>
        public BKopVoetChild(string kvbDir, string kvbNaam, BucBeheerKopvoet bkvb, bool alleenlezen)
        {
            InitializeComponent();
            m_BucBeheerKopvoet = bkvb;
            AllowDrop = false;
            _HeeftOpmaken = false;

            // The storage follows the configured default database type; its IsFileBased result
            // decides the instance name below.
            var kvbBestand = IoC.Resolve<IKopVoetBestand>(
                ConfiguratieHelper.DefaultDatabaseType);

            string kvbBestandPad;
            // A null or empty name means a new file: it is created in the application temp
            // location, the mode becomes Nieuw, the shown name is the returned file name without
            // extension (a path ending in abc.ext gives abc), and _Ident stays unset.
            if (kvbNaam == null || kvbNaam.Length == 0)
            {
                m_BestandMode = BGridChild.EBestandMode.Nieuw;
                string nieuwBestand = _applicatie.TempLocation;
                kvbBestandPad = kvbBestand.MaakNieuwBestand(nieuwBestand);
                m_BestandsNaam = Path.GetFileNameWithoutExtension(kvbBestandPad);
            }
            else
            {
                // Existing file: _Ident is the directory joined with the name, e.g. kvbDir C:\Data
                // and kvbNaam Offerte give C:\Data\Offerte.
                m_BestandMode = BGridChild.EBestandMode.Normaal;
                // Bestanden worden toch in xml opgeslagen dus geen prefix!

                kvbBestandPad = kvbBestand.MaakBestand(kvbDir, kvbNaam);
                m_BestandsNaam = kvbNaam;
                _Ident = Path.Combine(kvbDir, kvbNaam);
            }

            String instantieNaam = m_BestandsNaam;

            // Bij het werken met een file based database factory de
            // naam van het instantieNaam wijzigen naar 'kopvoet' zodat de
            // BTTabelOpmaak2 weet in welke tabel hij moet kijken voor de
            // kopvoettabel met opmaak omdat hij gecachet is

            if (kvbBestand.IsFileBased)
            {
                instantieNaam = c_Kopvoet;
            }

            // The read-only flag is handed to BKopVoetUi; OnClosing later copies its _AlleenLezen
            // into m_BestandMode.
            m_KopVoetUi = new BKopVoetUi(kvbBestandPad, alleenlezen, instantieNaam);
            m_KopVoetUi._Vertalen = true;

            // No section is shown yet; MaakBucGrid calls ToonSectie(Sectie.Voorblad) once the grid
            // exists.
            m_Sectie = Sectie.Geen;
        }

        /// <summary>
        /// Sends the menu action to telemetry under a name prefixed with the class name, e.g.
        /// BKopVoetChild.KopVoetRij_Click.
        /// </summary>
        private void MenuItemLoggen(string naam)
        {
            _telemetryClient.TrackMenuItem("BKopVoetChild." + naam);
        }

        private void KopVoetAlgemeen()
        {
            // Both indexes -1 select the whole-table properties dialog in WijzigEigenschapVzl.
            MenuItemLoggen("KopVoetAlgemeen_Click");
            WijzigEigenschapVzl(-1, -1);
        }

        private void KopVoetKolom()
        {
            MenuItemLoggen("KopVoetKolom_Click");
            // A negative column index means there is no active column; then nothing opens.
            int kolomIndex = m_UcGrid.BGetActiveColumnIndex();
            if (kolomIndex >= 0)
            {
                WijzigEigenschapVzl(kolomIndex, -1);
            }
        }

        private void KopVoetRij()
        {
            MenuItemLoggen("KopVoetRij_Click");
            // The row is checked against the table row count, not the grid, so a grid row beyond
            // the table opens nothing.
            int actieveRij = m_UcGrid.BGetActiveRowIndex();
            if (actieveRij >= 0 && actieveRij < m_UcGrid._Tabel.AantalRijen())
            {
                WijzigEigenschapVzl(-1, actieveRij);
            }
        }

        private void KopVoetVeld()
        {
            MenuItemLoggen(nameof(KopVoetVeld));
            // Needs both an active column and a row that exists in the table; then the cell
            // properties dialog opens.
            int kolomIndex = m_UcGrid.BGetActiveColumnIndex();
            int rijIndex = m_UcGrid.BGetActiveRowIndex();
            if (kolomIndex >= 0 && rijIndex >= 0 && rijIndex < m_UcGrid._Tabel.AantalRijen())
            {
                WijzigEigenschapVzl(kolomIndex, rijIndex);
            }
        }

        /// <summary>
        /// Puts a property placeholder into the active cell. Unlike KopVoetWaardeInvoegen it does
        /// not set the grid text directly but writes the table and redraws only that row with
        /// TekenRijen.
        /// </summary>
        private void KopVoetWaarde(string sleutel)
        {
            MenuItemLoggen("KopVoetWaarde: " + sleutel);

            // vervang eventuele bestaande inhoud met key
            string waarde = string.Concat("[", sleutel, "]");
            // The placeholder replaces whatever the cell held; a key Uurloon, for example, gives
            // [Uurloon].
            int kolomIndex = m_UcGrid.BGetActiveColumnIndex();
            int rijIndex = m_UcGrid.BGetActiveRowIndex();
            // Only a table implementing IFCTabel can take the string value; for any other table
            // the click does nothing.
            var fcTabel = m_UcGrid._Tabel as IFCTabel;
            if (kolomIndex >= 0 && rijIndex >= 0 && rijIndex < m_UcGrid._Tabel.AantalRijen()
                && fcTabel != null)
            {
                fcTabel.VeldString(kolomIndex, rijIndex, waarde);
                m_UcGrid.TekenRijen(false, rijIndex, rijIndex);
            }
        }

        /// <summary>
        /// The quick-insert methods differ only in the resource text they pass;
        /// KopVoetWaardeInvoegen adds the brackets, checks the cell and logs.
        /// </summary>
        private void KopVoetWaardeDatum()
        {
            KopVoetWaardeInvoegen(ProjectResources.BRkvbDatum);
        }

        private void KopVoetWaardeTijd()
        {
            KopVoetWaardeInvoegen(ProjectResources.BRkvbTijd);
        }

        private void KopVoetWaardeKlantnaam()
        {
            KopVoetWaardeInvoegen(ProjectResources.BRkvbKlantnaam);
        }

        private void KopVoetWaardeNaam()
        {
            KopVoetWaardeInvoegen(ProjectResources.BRkvbNaam);
        }

        private void KopVoetWaardeDocument()
        {
            KopVoetWaardeInvoegen(ProjectResources.BRkvbDocument);
        }

        private void KopVoetWaardePagina()
        {
            KopVoetWaardeInvoegen(ProjectResources.BRkvbPagina);
        }

        private void KopVoetWaardeAantalPaginas()
        {
            KopVoetWaardeInvoegen(ProjectResources.BRkvbAantalPaginas);
        }

        private void KopVoetWaardeStreep()
        {
            MenuItemLoggen("KopVoetWaardeStreep_Click");
            KopVoetWaardeStreepInvoegen("[-]");
        }

        private void KopVoetWaardeDubbeleStreep()
        {
            MenuItemLoggen("KopVoetWaardeDubbeleStreep_Click");
            KopVoetWaardeStreepInvoegen("[=]");
        }

        /// <summary>
        /// A line marker always goes into column 0 of the active row, whatever column is active;
        /// only the row has to exist in the table. With active cell (3,2), cell (0,2) gets [-] or
        /// [=].
        /// </summary>
        private void KopVoetWaardeStreepInvoegen(string streep)
        {
            int rijIndex = m_UcGrid.BGetActiveRowIndex();
            var fcTabel = m_UcGrid._Tabel as IFCTabel;
            if (rijIndex >= 0 && rijIndex < m_UcGrid._Tabel.AantalRijen()
                && fcTabel != null)
            {
                fcTabel.VeldString(0, rijIndex, streep);
                m_UcGrid.TekenRijen(false, rijIndex, rijIndex);
            }
        }

        /// <summary>
        /// Writes the bracketed value to both the table and the grid cell so they agree without a
        /// redraw. Example: value Datum puts [Datum] in cell (kolomIndex, rijIndex).
        /// </summary>
        private void KopVoetWaardeInvoegen(string waarde)
        {
            MenuItemLoggen($"KopVoetWaardeInvoegen: {waarde}");
            int kolomIndex = m_UcGrid.BGetActiveColumnIndex();
            int rijIndex = m_UcGrid.BGetActiveRowIndex();
            var fcTabel = m_UcGrid._Tabel as IFCTabel;
            if (kolomIndex >= 0 && rijIndex >= 0 && rijIndex < m_UcGrid._Tabel.AantalRijen()
                && fcTabel != null)
            {
                string waardeInBrackets = "[" + waarde + "]";
                fcTabel.VeldString(kolomIndex, rijIndex, waardeInBrackets);
                m_UcGrid.BSetText(kolomIndex, rijIndex, waardeInBrackets);
            }
        }

        /// <summary>
        /// Copies the grid text of the section back into its table, called through OnCelLeave with
        /// the cell just left. If that cell holds a value accepted by BKopVoetTabel.IsRegelWaarde,
        /// the value is written to every column of its row in grid and table; otherwise every cell
        /// is copied as it stands, except that cells in that row whose own text passes
        /// IsRegelWaarde are emptied.
        /// </summary>
        private void LeesGrid(int kolomNr, int rijNr)
        {
            string waarde = m_UcGrid.BGetText(kolomNr, rijNr);

            // Opslaan in schrijftabel
            if (!BKopVoetTabel.IsRegelWaarde(waarde))
            {
                waarde = null;
            }

            // Direct cast: a table that is not an IFCTabel throws here, unlike the as-checks in
            // the insert methods.
            IFCTabel tabel = (IFCTabel)m_UcGrid._Tabel;

            // Haal het minimum van deze twee aantal rijen voor het lezen uit de grid
            int aantalRijen = Math.Min(tabel.AantalRijen(), m_UcGrid.BGetRowCount());

            // Only rows present in both table and grid are copied; with 5 table rows and 7 grid
            // rows, rows 0 to 4 are copied.
            int aantalKolommen = tabel.AantalKolommen();
            // Runs from the last row and column backwards; each cell within the range is written
            // exactly once.
            for (int i = aantalRijen - 1; i >= 0; i--)
            {
                for (int j = aantalKolommen - 1; j >= 0; j--)
                {
                    // Kijk of de nieuwe waarde bewerkt is, zo ja de oude waarde in
                    // de cel van de grid vervangen door de nieuwe waarde
                    if (i == rijNr && waarde != null)
                    {
                        // Example: with 3 columns and a row value in cell (1,2), cells (0,2),
                        // (1,2) and (2,2) all receive it.
                        m_UcGrid.BSetText(j, i, waarde);
                        tabel.VeldString(j, i, waarde);
                    }
                    else
                    {
                        string nieuweWaarde = m_UcGrid.BGetText(j, i);

                        // Hier kunnen we gevallen afvangen waarbij de waarde weer
                        // [1], [2] etc is, dit gebeurt bijv. bij het continue bewaken
                        // van de celinhoud
                        if (i == rijNr && BKopVoetTabel.IsRegelWaarde(nieuweWaarde))
                        {
                            m_UcGrid.BSetText(j, i, string.Empty);
                            nieuweWaarde = string.Empty;
                        }

                        tabel.VeldString(j, i, nieuweWaarde);
                    }
                }
            }
        }

        /// <summary>
        /// Loads an image file into the active cell of the current section through
        /// m_KopVoetUi.VeldAfbeelding.
        /// </summary>
        private void KopVoetAfbeelding()
        {
            MenuItemLoggen(nameof(KopVoetAfbeelding));

            int kolomIndex = m_UcGrid.BGetActiveColumnIndex();
            int rijIndex = m_UcGrid.BGetActiveRowIndex();
            if (kolomIndex >= 0 && rijIndex >= 0 && rijIndex < m_UcGrid._Tabel.AantalRijen())
            {
                var dlg = new OpenFileDialog
                {
                    AddExtension = true,
                    DefaultExt = BL.Brink.Extensions.StringExtensions.SubstringSafe(".bmp", 1),
                    Filter = "Afbeeldingen"
                        + "|*.bmp;*.ico;*.gif;*.png;*.jpeg;*.jpg"
                        + "|Windows Bitmap (*.bmp)|*.bmp"
                        + "|Windows Icon (*.ico)|*.ico"
                        + "|Graphics Interchange Format (*.gif)|*.gif"
                        + "|Portable Network Graphics (*.png)|*.png"
                        + "|JPEG File Interchange Format (*.jpg)|*.jpg;*.jpeg",
                    RestoreDirectory = true
                };
                // The start folder comes from the tool location unless a folder was stored earlier
                // under the key BitPad; after OK the chosen folder is stored under that key for
                // the next time.
                string startpad = _lanraVan.GetLocation(ApplicationLocation.IxtavoGereedschap);
                string sleutel = "BitPad";
                startpad = _client.GeefStartPad(sleutel, startpad);
                dlg.InitialDirectory = startpad;
                dlg.Title = ProjectResources.BRB0224;
                if (DialogResult.OK == dlg.ShowDialog(this))
                {
                    _client.RegistreerStartPad(sleutel, Path.GetDirectoryName(dlg.FileName));

                    // A false result shows an error message and leaves the grid as it is; on
                    // success only the changed row is redrawn.
                    if (!m_KopVoetUi.VeldAfbeelding(m_Sectie, kolomIndex, rijIndex, dlg.FileName))
                    {
                        MessageBox.Show(this, ProjectResources.BRB0225, dlg.Title);
                    }
                    else
                    {
                        m_UcGrid.TekenRijen(false, rijIndex, rijIndex);
                    }
                }
                dlg.Dispose();
            }
        }

        /// <summary>
        /// Asks for a target name and writes the file there; returns true only after the write
        /// succeeded, false on cancel or error. When the manager's _BestandenLijst is a
        /// BestandenLijst, a name dialog is shown again as long as ControleerNaamInDatabase returns
        /// non-null; otherwise a save file dialog is used.
        /// </summary>
        private bool OpslaanAls(string dlgOpschrift)
        {
            bool retval = false;

            String defaultLocatie = _lanraVan
                .GetLocation(ApplicationLocation.Standaardbestanden);

            // Only used for the default extension of the save file dialog below.
            var fileExtension = _brinkDatabaseFactoryProvider.CreateLocation(".xtk", true,
                ConfiguratieHelper.DefaultDatabaseType);

            string kvbFullFileName;
            // gebruik ixtavo.kvb als configfile bestand aanwezig is
            if (m_BucBeheerKopvoet._BestandenLijst is BestandenLijst)
            {
                string errmsg = null;
                do
                {
                    using (var dlg = new BVraagNaamDlg(
                        ProjectResources.BRB0226,
                        ProjectResources.BRB0227,
                        20,
                        300))
                    {
                        // Cancelling the name dialog returns false at once, before anything is
                        // written.
                        if (dlg.ShowDialog() != DialogResult.OK)
                        {
                            return retval;
                        }
                        m_BucBeheerKopvoet.NewName = dlg._Naam;

                        // The target is the standard files location, a backslash and the typed
                        // name, e.g. C:\Std and Offerte give C:\Std\Offerte.
                        kvbFullFileName = _lanraVan.GetLocation(
                            ApplicationLocation.Standaardbestanden) + "\\" + dlg._Naam;

                        errmsg = m_BucBeheerKopvoet.ControleerNaamInDatabase(m_BucBeheerKopvoet.NewName);
                        if (!string.IsNullOrEmpty(errmsg))
                        {
                            MessageBox.Show(
                                errmsg,
                                ProjectResources.BRB0228,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                        }
                    }
                } while (errmsg != null);
            }
            else
            {
                // gebruik ixtavo.kvb niet als configfile bestand in database niet aanwezig is

                var dlg = new SaveFileDialog
                {
                    AddExtension = true,
                    CheckPathExists = true,
                    DefaultExt = BL.Brink.Extensions.StringExtensions.SubstringSafe(fileExtension, 1),
                    // Access de speciale filter extensie: ?
                    Filter =
                        (ProjectResources.BRB0231 + " (*" + ".xtk" + "?)")
                        + "|*"
                        + ".xtk"
                        + "?",
                    InitialDirectory = defaultLocatie,
                    RestoreDirectory = true,
                    Title = dlgOpschrift
                };

                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    dlg.Dispose();
                    m_KopVoetUi.OpslaanAls("nieuweNaam");
                    return retval;
                }

                kvbFullFileName = dlg.FileName;
                dlg.Dispose();
            }

            using (var zandloper = new BZandloper())
            {
                // The parent location is read before saving so that, for a file that was not new,
                // the management view is refreshed for the old location as well as the new one.
                string opZtbBestand = m_KopVoetUi.GeefParentLocatie();
                string fout = null;
                try
                {
                    // The second argument tells the UI whether the file is still new; the third is
                    // passed as true.
                    m_KopVoetUi.OpslaanAls(kvbFullFileName,
                        (m_BestandMode & BGridChild.EBestandMode.Nieuw) != 0,
                        true);
                    retval = true;
                }
                catch (BlException blEx)
                {
                    // Catch order matters: BlException and IOException get their own message text
                    // before the general handler, and all three only set fout so that one message
                    // box reports the failure.
                    _logger.LogExceptionWithMessage(blEx);
                    fout = blEx.Message;
                }
                catch (IOException ioEx)
                {
                    _logger.LogExceptionWithMessage(ioEx);
                    fout = ProjectResources.BRB0232;
                }
                catch (Exception ex)
                {
                    _logger.LogExceptionWithMessage(ex);
                    fout = ex.Message;
                }
                // Example: an IOException shows BRB0233 formatted with BRB0232 and returns false,
                // leaving mode, name and title unchanged.
                if (fout != null)
                {
                    MessageBox.Show(
                        this,
                        string.Format(ProjectResources.BRB0233, fout),
                        dlgOpschrift,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return retval;
                }

                // Reaching this point means no exception, so retval is true; a new file now
                // becomes a normal one and the title shows its new name.
                if ((m_BestandMode & BGridChild.EBestandMode.Nieuw) == 0)
                {
                    _client.VerversBeheer(BClient.EBeheerVerversen.Status,
                        opZtbBestand);
                }
                else if (retval)
                {
                    m_BestandMode = BGridChild.EBestandMode.Normaal;
                    m_BestandsNaam = Path.GetFileNameWithoutExtension(kvbFullFileName);
                    ToonTitel();
                }

                string opZtbBestandAlNaOpslag = m_KopVoetUi.GeefParentLocatie();
                _client.VerversBeheer(BClient.EBeheerVerversen.Status, opZtbBestandAlNaOpslag);

                // bepaal hier of ixtavo.kvb wissen, nadat het xtk bestand succesvol weggeschreven is.
                if (m_BucBeheerKopvoet._BestandenLijst is BestandenLijst)
                {
                    m_BucBeheerKopvoet.HernoemenInDatabase(
                        c_Kopvoet,
                        m_BucBeheerKopvoet.NewName);
                }
            }

            return retval;
        }

        public bool Opslaan() 
        {
            // Returns true when saving is aborted and false otherwise; AfsluitenForm returns this
            // value unchanged for a Yes answer.
            string aanduiding = ProjectResources.BRKopvoet0 + m_BestandsNaam;
            bool afbreken = false;

            // Controleren of de kopvoetbestanden niet faalden bij hun tests
            string meldingen = null;
            // Invalid texts stop the save with a message listing the problems; nothing is written
            // then.
            if (!m_KopVoetUi.ValideKopVoetTeksten(ref meldingen))
            {
                MessageBox.Show(
                    this,
                    string.Format(ProjectResources.BRB0234, meldingen),
                    aanduiding);
                afbreken = true;
            }
            else
            {
                if ((m_BestandMode & EBestandMode.Nieuw) == EBestandMode.Nieuw)
                {
                    // nieuwe instantie
                    if (!OpslaanAls(ProjectResources.BRB0235))
                    {
                        // Eindloze lus voorkomen
                        afbreken = true;
                    }
                }
                else
                {
                    using (var zandloper = new BZandloper())
                    {
                        // An existing file is saved in place and the management view refreshed for
                        // its parent location.
                        m_KopVoetUi.Opslaan();
                        _client.VerversBeheer(BClient.EBeheerVerversen.Status, m_KopVoetUi.GeefParentLocatie());
                    }
                }
            }
            return afbreken;
        }

        /// <summary>
        /// Decides what happens to unsaved work on close and returns true in the cases handled like
        /// Cancel: the user pressed Cancel, or Yes was chosen but Opslaan aborted. New files always
        /// get the question, read-only files that are not new never, other files only when
        /// IsGewijzigd reports changes.
        /// </summary>
        protected override bool AfsluitenForm()
        {
            var retval = false;

            try
            {
                var bestandsNaam = m_BestandsNaam;
                DialogResult antwoord;
                if ((m_BestandMode & BGridChild.EBestandMode.Nieuw) != 0)
                {
                    string titel = ProjectResources.BRKopvoet0;
                    antwoord = MessageBox.Show(
                        this,
                        ProjectResources.BRB0236,
                        titel,
                        MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Question);
                }
                else if ((m_BestandMode & BGridChild.EBestandMode.AlleenLezen) != 0)
                {
                    // Geen vraag nodig, doen of men nee heeft gezegd
                    antwoord = DialogResult.No;
                }
                else
                {
                    if (m_KopVoetUi.IsGewijzigd())
                    {
                        string titel = ProjectResources.BRKopvoet0 + " " + bestandsNaam;
                        antwoord = MessageBox.Show(
                            this,
                            ProjectResources.BRB0237,
                            titel,
                            MessageBoxButtons.YesNoCancel,
                            MessageBoxIcon.Question);
                    }
                    else
                    {
                        // Geen vraag nodig, doen of men nee heeft gezegd
                        antwoord = DialogResult.No;
                    }
                }

                switch (antwoord)
                {
                    case DialogResult.Cancel:
                        retval = true;
                        break;

                    case DialogResult.Yes:
                        retval = Opslaan();
                        break;

                    case DialogResult.No:

                        // Als het bestand nieuw is dan moet het worden verwijderd
                        // uit de database.
                        if ((m_BestandMode & BGridChild.EBestandMode.Nieuw) == BGridChild.EBestandMode.Nieuw)
                        {
                            using (new BZandloper())
                            {
                                m_KopVoetUi.SluitAlleBestanden();
                                m_KopVoetUi.Verwijderen();
                            }
                        }
                        break;
                }
            }
            catch (FileNotFoundException ex)
            {
                // A missing file during the question or the save is reported by message; retval
                // stays false.
                _logger.LogExceptionWithMessage(ex);
                String titel = m_BestandsNaam;
                MessageBox.Show(ProjectResources.BRKopvoet1, titel);
            }

            return retval;
        }

        private void ToonEigenschappenDlg(EgsCat categorie, EgsKen kenmerken, string ttl)
        {
            // Opens the property dialog on the current section table and the UI model; with an
            // empty table only the whole-table variant (EgsKen.Tabel) opens, and the column, row
            // and cell variants do nothing.
            var schrijftabel = m_UcGrid._Tabel;
            if (schrijftabel.AantalRijen() != 0
                || kenmerken == EgsKen.Tabel)
            {
                BTabelModel model = m_KopVoetUi._Model;

                using (var dlg = new BSjabloonEgsOpmaakDlg(m_UcGrid,
                    categorie, kenmerken, ttl, model, schrijftabel))
                {
                    dlg.VoorKopVoetBestand();
                    dlg.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Switches the grid to another section. The cell being left is first read back through
        /// OnCelLeave while the grid still holds the old table, so a pending edit lands in the
        /// section it belongs to. When GeefSectieData returns false nothing changes, m_Sectie
        /// included.
        /// </summary>
        private void ToonSectie(Sectie sectie)
        {
            try
            {
                if (m_KopVoetUi.GeefSectieData(sectie, false,
                    out BKopVoetTabel schrijftabel, out BTabelOpmaak opmaak))
                {
                    BucGrid brinkGrid = _ActieveGrid;
                    if (brinkGrid != null
                        && brinkGrid.BGetRowCount() > 0)
                    {
                        // haal de actieve kolom- en rijnummer op, om hierop
                        // eventueel iets mee te doen
                        int kolomIndex = brinkGrid.BGetActiveColumnIndex();
                        int rijIndex = brinkGrid.BGetActiveRowIndex();
                        OnCelLeave(kolomIndex, rijIndex);
                    }
                    m_UcGrid.WisGegevens(true, false);

                    m_UcGrid._Tabel = schrijftabel;
                    m_UcGrid._Opmaak = opmaak;
                    m_UcGrid.Tekenen();
                    m_Sectie = sectie;
                    ToonTitel();
                }
            }
            catch (FileNotFoundException ex)
            {
                _logger.LogExceptionWithMessage(ex);
                // The mode is replaced by AlleenLezen alone, so AfsluitenForm answers No without
                // asking and does not delete the file.
                m_BestandMode = BGridChild.EBestandMode.AlleenLezen;
                String titel = m_BestandsNaam;
                MessageBox.Show(ProjectResources.BRB0238, titel);
                Close();
            }
        }

        private static string GeefSectieNaam(Sectie sectie)
        {
            // Unknown values, Sectie.Geen included, give an empty section name.
            return sectie switch
            {
                Sectie.Voorblad => ProjectResources.BRB0218,
                Sectie.KopPagina1 => ProjectResources.BRB0219,
                Sectie.KopPaginax => ProjectResources.BRB0220,
                Sectie.VoetPagina1 => ProjectResources.BRB0221,
                Sectie.VoetPaginax => ProjectResources.BRB0222,
                _ => string.Empty,
            };
        }

        private void ToonTitel()
        {
            // The file name and section name are the first two format arguments; new files use a
            // different format text than saved ones.
            bool isNew = (m_BestandMode & BGridChild.EBestandMode.Nieuw) != 0;
            var bestandsnaam = m_BestandsNaam;
            string ttl = isNew ? ProjectResources.BRB0239 : ProjectResources.BRB0240;
            Text = string.Format(ttl, bestandsnaam, GeefSectieNaam(m_Sectie));
        }


        /// <summary>
        /// Selects the clicked cell and opens the matching property dialog: negative column and row
        /// gives the table, negative row only the column, negative column only the row, both
        /// non-negative the cell. Any negative value is set to -1 before selection; (2, -5) selects
        /// column 2 with row -1 and opens the column dialog.
        /// </summary>
        public void WijzigEigenschapVzl(int kIndex, int rIndex)
        {
            const int minKolom = 0;
            const int minRij = 0;

            m_UcGrid.BSetCol(kIndex < minKolom ? -1 : kIndex);
            m_UcGrid.BSetRow(rIndex < minRij ? -1 : rIndex);
            if (rIndex < minRij && kIndex < minKolom)
            {
                // Algemeen
                ToonEigenschappenDlg(EgsCat.KopVoet, EgsKen.Tabel,
                    ProjectResources.BRstr_propopmaak);
            }
            else if (rIndex < minRij)
            {
                ToonEigenschappenDlg(EgsCat.KopVoet, EgsKen.Kolom,
                    ProjectResources.BRstr_propkolom);
            }
            else if (kIndex < minKolom)
            {
                ToonEigenschappenDlg(EgsCat.KopVoet, EgsKen.Rij,
                    ProjectResources.BRstr_proprij);
            }
            else
            {
                ToonEigenschappenDlg(EgsCat.KopVoetVeld, EgsKen.Cel,
                    ProjectResources.BRstr_propcel);
            }
        }

        /// <summary>
        /// Sl kopvoettabel zelf op
        /// </summary>
        /// <param name="sender"></param>
        public override void DoeBstOpslaan(object sender) // ISaveToolCommand
        {
            try
            {
                // Ga verder als dit venster bestaat (of eht het actieve venster is)
                if (_ActieveGrid != null)
                {
                    // The current cell is stored and edit mode ended first, so text still being
                    // typed is included in the save.
                    BewaarCel();
                    _ActieveGrid.BSetEditMode(false);
                }

                // The abort result of Opslaan is not used here; any exception is logged and shown
                // as a general message.
                Opslaan();
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                String titel = m_BestandsNaam;
                MessageBox.Show(ProjectResources.BRKopvoet1, titel);
            }
        }

        public override void MaakUcRechts(bool btitel)
        {
            // btitel is not used; the grid is built before the main menu is initialised.
            MaakBucGrid();
            InitialiseerHoofdMenu(false);
        }

        /// <summary>
        /// Builds the grid, loads the cover page into it, registers it with the UI and only then
        /// wires the callbacks, so the first section load runs without these handlers attached.
        /// </summary>
        private void MaakBucGrid()
        {
            m_UcGrid = new BKopVoetGrid();
            m_UcGrid.InitGrid();
            m_UcGrid.Dock = DockStyle.Fill;
            m_UcGrid.Size = new(200, 100);
            m_UcGrid.Name = "m_UcGrid";
            m_UcGrid._GebruikStyle = EGebruikStyles.Nooit;
            ToonSectie(Sectie.Voorblad);
            Toevoegen(m_UcGrid, m_KopVoetUi, m_UcGrid, EViewKey.NietToegekend);

            m_UcGrid._KolKopDubbelKlikDlgte = OnKolKopDubbelKlik;
            m_UcGrid._RijKopDubbelKlikDlgte = OnRijKopDubbelKlik;
            m_UcGrid._CelDubbelKlikDlgte = OnCelDubbelKlik;
            m_UcGrid._BRowHeightChangeDlgte = OnRowHeightChange;
            m_UcGrid._BStatusBarMeldingDlgte = OnStatusBarMelding;
            // OnCelLeave is the hook that copies edits back into the section table through
            // LeesGrid.
            m_UcGrid._BCelLeaveDlgte = OnCelLeave;

            // Pasting from the clipboard into the grid is switched on for this editor.
            m_UcGrid._ClipboardPlakken = true;

            _UcInChild.SetActiefUc(EViewKey.NietToegekend);
            _UcRechts = m_UcGrid;
        }



        /// <summary>
        /// Dispatches a ribbon click by tool key; keys not listed are ignored, and any exception is
        /// logged and shown through the client instead of reaching the toolbar.
        /// </summary>
        public void ToolClickKopvoet(object sender, ToolClickEventArgs e)
        {
            try
            {
                if (e.Tool.Key != null)
                {
                    switch (e.Tool.Key)
                    {
                        case MNU_KOPVOET_SNEL_DATUM:
                            KopVoetWaardeDatum();
                            break;
                        case MNU_KOPVOET_SNEL_TIJD:
                            KopVoetWaardeTijd();
                            break;
                        case MNU_KOPVOET_SNEL_KLANTNAAM:
                            KopVoetWaardeKlantnaam();
                            break;
                        case MNU_KOPVOET_SNEL_NAAM:
                            KopVoetWaardeNaam();
                            break;
                        case MNU_KOPVOET_SNEL_DOCUMENT:
                            KopVoetWaardeDocument();
                            break;
                        case MNU_KOPVOET_SNEL_PAGINA:
                            KopVoetWaardePagina();
                            break;
                        case MNU_KOPVOET_SNEL_AANTAL_PAGINAS:
                            KopVoetWaardeAantalPaginas();
                            break;
                        case MNU_KOPVOET_STREEP_ENKEL:
                            KopVoetWaardeStreep();
                            break;
                        case MNU_KOPVOET_STREEP_DUBBEL:
                            KopVoetWaardeDubbeleStreep();
                            break;
                        // Property placeholders go through KopVoetWaarde, which redraws the row,
                        // and not through KopVoetWaardeInvoegen.
                        case MNU_KOPVOET_EGS_OMSCHRIJVING:
                            KopVoetWaarde(ProjectResources.BRkvbOmschrijving);
                            break;
                        case MNU_KOPVOET_EGS_UURLOON:
                            KopVoetWaarde(ProjectResources.BRkvbUurloon);
                            break;
                        case MNU_KOPVOET_EGS_TOTAAL:
                            KopVoetWaarde(ProjectResources.BRkvbTotaal);
                            break;
                        case MNU_KOPVOET_EGS_UREN:
                            KopVoetWaarde(ProjectResources.BRkvbUren);
                            break;
                        case MNU_KOPVOET_EGS_BRUTO_VLOEROPPERVLAK:
                            KopVoetWaarde(ProjectResources.BRkvbBrutoVloeroppervlak);
                            break;
                        case MNU_KOPVOET_EGS_BRUTO_GEBOUWINHOUD:
                            KopVoetWaarde(ProjectResources.BRkvbBrutoGebouwinhoud);
                            break;
                        case MNU_KOPVOET_EGS_MJOB_TOTAAL:
                            KopVoetWaarde(ProjectResources.BRkvbTotaalMJOB);
                            break;
                        case MNU_KOPVOET_EGS_MJOB_PERIODE:
                            KopVoetWaarde(ProjectResources.BRkvbMjobPeriode);
                            break;
                        case MNU_KOPVOET_EGS_MJOB_CONTANTE_WAARDE_TOTAAL:
                            KopVoetWaarde(ProjectResources.BRkvbTotaalContanteWaarde);
                            break;
                        case MNU_KOPVOET_EGS_MJOB_CONTANTE_WAARDE_JAAR:
                            KopVoetWaarde(ProjectResources.BRkvbJaarVanContanteWaarde);
                            break;
                        case MNU_KOPVOET_EGS_MJOB_INVESTERING:
                            KopVoetWaarde(ProjectResources.BRkvbTotaalInvestering);
                            break;
                        case MNU_KOPVOET_EGS_MJOB_OPLEVERJAAR:
                            KopVoetWaarde(ProjectResources.BRkvbOpleverjaar);
                            break;
                        case MNU_KOPVOET_GRID_SECTIE_ALGEMEEN:
                            KopVoetAlgemeen();
                            break;
                        case MNU_KOPVOET_GRID_SECTIE_KOLOM:
                            KopVoetKolom();
                            break;
                        case MNU_KOPVOET_GRID_SECTIE_RIJ:
                            KopVoetRij();
                            break;
                        case MNU_KOPVOET_GRID_SECTIE_VELD:
                            KopVoetVeld();
                            break;
                        case MNU_KOPVOET_AFBEELDING:
                            KopVoetAfbeelding();
                            break;
                        case MNU_KOPVOET_SECTIE_VOORBLAD:
                            ToonSectie(Sectie.Voorblad);
                            break;
                        case MNU_KOPVOET_SECTIE_KOP_PAGINAX:
                            ToonSectie(Sectie.KopPaginax);
                            break;
                        case MNU_KOPVOET_SECTIE_KOP_PAGINA1:
                            ToonSectie(Sectie.KopPagina1);
                            break;
                        case MNU_KOPVOET_SECTIE_VOET_PAGINAX:
                            ToonSectie(Sectie.VoetPaginax);
                            break;
                        case MNU_KOPVOET_SECTIE_VOET_PAGINA1:
                            ToonSectie(Sectie.VoetPagina1);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(sender, ex);
            }
        }

        /// <summary>
        /// Switches on every tool and popup sub-tool on the RibbonTabKopVoet tab with the arguments
        /// true, true, then sets the GridNegeerMenuFuncties keys to the inverse of mode;
        /// OnActivated passes true, so those keys are off while this editor is active.
        /// </summary>
        public static void SetMenuFuncties(bool mode)
        {
            UltraToolbarsManager toolbar = BForm._client.ToolbarsManager;
            foreach (RibbonGroup entry in toolbar.Ribbon.Tabs["RibbonTabKopVoet"].Groups)
            {
                foreach (ToolBase tool in entry.Tools)
                {
                    tool.ZetMenuoptieAanUit(true, true);
                    var popupMenu = tool as PopupMenuTool;
                    if (popupMenu != null)
                    {
                        foreach (ToolBase subtool in popupMenu.Tools)
                        {
                            subtool.ZetMenuoptieAanUit(true, true);
                        }
                    }
                }
            }

            toolbar.ZetMenuoptiesAanUit(GridNegeerMenuFuncties, !mode, !mode);
        }

        private bool OnCelLeave(int kol, int rij)
        {
            // Returns true without reading when either index is negative, that is, no real cell;
            // otherwise it copies the grid into the table and returns false.
            if (kol < 0 || rij < 0)
            {
                return true;
            }

            LeesGrid(kol, rij);
            return false;
        }

        private bool OnCelDubbelKlik(object sender, int col, int row)
        {
            // A cell double click opens the cell dialog; the header handlers below pass -1 for the
            // other index to open the column or row dialog.
            WijzigEigenschapVzl(col, row);
            return true;
        }

        protected override void OnClosed(EventArgs e)
        {
            // Order: the form location is stored, base closing runs, the management view is
            // refreshed for the standard files location, and the UI is disposed last.
            using (new BZandloper())
            {
                BewaarFormLocatie(false);
                base.OnClosed(e);

                BForm._client.VerversBeheer(
                    BClient.EBeheerVerversen.Status,
                    _lanraVan.GetLocation(ApplicationLocation.Standaardbestanden));

                // De UI opschonen
                if (m_KopVoetUi != null)
                {
                    m_KopVoetUi.Dispose();
                }
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Copies the read-only state of the opened file into the mode before base.OnClosing
            // runs, so any later check of the mode, such as the one in AfsluitenForm, sees it.
            if (m_KopVoetUi._AlleenLezen)
            {
                m_BestandMode |= BGridChild.EBestandMode.AlleenLezen;
            }

            base.OnClosing(e);
        }

        private void OnKolKopDubbelKlik(object sender, int col, int row)
        {
            WijzigEigenschapVzl(col, -1);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Design-time loading stops here, before client and toolbar objects are used.
            if (this.IsInDesignMode())
            {
                return;
            }

            InstellenFormLocatie(false);
            BForm._client.ToolbarsManager.SetContextMenuUltra(this, CMNU_POPUPMENU_KOPVOET);
        }

        private void OnRijKopDubbelKlik(object sender, int col, int row)
        {
            WijzigEigenschapVzl(-1, row);
        }

        public void OnRowHeightChange(int rIndex_1, int rIndex_2)
        {
            BTabelOpmaak gridOpmaak = (BTabelOpmaak)m_UcGrid._Opmaak;
            if (gridOpmaak != null)
            {
                // After Ordenen the loop runs upward from rIndex_1 to rIndex_2; each row with a
                // format entry gets its current grid height stored as the row-height property, and
                // rows for which GeefRij returns null are skipped.
                _statics.Ordenen(ref rIndex_1, ref rIndex_2);
                for (int i = rIndex_1; i <= rIndex_2; i++)
                {
                    BOpmaakRij opmaakRij = gridOpmaak.GeefRij(i, false);
                    if (opmaakRij != null)
                    {
                        opmaakRij._Eigenschappen.Wijzigen(
                            EgsID.Opmaak_RijHoogte, m_UcGrid.BGetRowHeight(i));
                    }
                }
            }
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            // Every activation switches the tab back on and turns off the GridNegeerMenuFuncties
            // keys.
            SetMenuFuncties(true);
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
        }

        public override void InitFunctieVzl()
        {
            m_FunctieVzl = null;
        }
    }
}
