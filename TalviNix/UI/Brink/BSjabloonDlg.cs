/*
 * Shows a modal editor for a table layout (or for the table's model properties) as a
 * BucSjabloonGrid, with a BucSjabloonPassief panel docked to its right and Save, Apply, Save As
 * and Cancel buttons. Construction validates the model and then either works on a copy of the
 * current layout template (Tabel mode) or builds a new layout from the model (every other mode,
 * which is turned into Instellingen). Save, Save As, Apply and the close prompt all run Opslaan,
 * which uses BepaalWijzigStatus to decide what to write. After a successful Opslaan, Toepassen
 * pushes the stored layout into the calling data grid when one was supplied. m_WijzigStatus is
 * shared by all of these and is reset to Onbekend so that the next check recomputes it. The
 * UnknownFont methods walk the layout's property sets and swap font names that are not installed
 * on the system.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TalviNix.UI.Extensions;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.ApplicationInsights;
using Microsoft.Extensions.Logging;
using BEgsVzl = TalviNix.BL.Brink.BEgsVzl;
using BMeetstaat = TalviNix.BL.Brink.BMeetstaat;
using BOpmaakKolom = TalviNix.BL.Brink.BOpmaakKolom;
using BOpmaakSjabloon = TalviNix.BL.Brink.BOpmaakSjabloon;
using BTabelModel = TalviNix.BL.Brink.BTabelModel;
using BTabelOpmaak = TalviNix.BL.Brink.BTabelOpmaak;
using EgsKen = TalviNix.BL.Brink.EgsKen;
using IFCTabel = TalviNix.Interfaces.IFCTabel;
using IROTabel = TalviNix.Interfaces.IROTabel;
using IVoorbeeldTabelFactory = TalviNix.Interfaces.IVoorbeeldTabelFactory;
using ProjectResources = TalviNix.UI.ProjectResources;
using SDatatype = TalviNix.Interfaces.SDatatype;
using DependencyInjection = TalviNix.DependencyConfiguration.IoC;
using TalviNix.Interfaces.Extensions;
using TalviNix.BL.Brink;
using TalviNix.Data.Exceptions;
using IBijzondereTabel = TalviNix.BL.Brink.IBijzondereTabel;

namespace TalviNix.UI.Brink
{
    /// <summary>
    /// Form built on BDialog; _client, _RegSubKey and ResizeKey come from the base class and are
    /// used here for the icon, the position and the popup toolbar.
    /// </summary>
    public class BSjabloonDlg : BDialog
    {
        /// <summary>
        /// Keys into _client.ToolbarsManager.Tools; MaakPopupMenu and Dispose look the tools up by
        /// these strings, so they must match the tool keys defined on the client toolbar.
        /// </summary>
        public const string CMNU_POPUPMENU_SJABLOON = "Sjabloon popup menu";
        public const string MNU_SJABLOON_VERWIJDEREN = "Sjabloon Verwijderen";
        public const string MNU_SJABLOON_PASSIEF = "Sjabloon Passief";
        public const string MNU_SJABLOON_EIGENSCHAPPEN_SECTIE = "Sjabloon Eigenschappen sectie";
        public const string MNU_SJABLOON_EIGENSCHAPPEN_ALGEMEEN = "Sjabloon Eigenschappen algemeen";

        #region Private members
        private BucSjabloonPassief _sjabloonPassief;
        private Splitter _splitter;
        private Panel _knoppenPanel;
        private Button _cancelButton;
        private Button _saveButton;
        private Button _applyButton;
        private Button _saveAsButton;
        /// <summary>
        /// Copy of the layout template being edited; set only in Tabel mode and replaced by a fresh
        /// copy after each Apply. In Instellingen mode it stays null.
        /// </summary>
        private BOpmaakSjabloon _wijzigSjabloon = null;
        /// <summary>
        /// Layout that the grid edits directly, because it is also assigned to
        /// SjabloonGrid._Opmaak; the passive panel and Opslaan read it from here.
        /// </summary>
        private BTabelOpmaak _wijzigOpmaak = null;
        /// <summary>
        /// Built by BepaalWijzigStatus from _wijzigOpmaak, and only in Instellingen mode; Opslaan
        /// stores it in that mode.
        /// </summary>
        private BTabelModel _gewijzigdModel = null;
        /// <summary>
        /// Model taken from opmaakUi._Model. The constructor rejects it when it is null or when
        /// validation against the table fails.
        /// </summary>
        private BTabelModel _model = null;
        private IROTabel _tabel = null;
        private IOpmaakUi _opmaakUi = null;
        private Label _meldingLabel = null;
        private readonly ILogger<BSjabloonDlg> _logger = DependencyInjection.ResolveLogger<BSjabloonDlg>();
        private readonly TelemetryClient _telemetryClient = DependencyInjection.Resolve<TelemetryClient>();
        private readonly IVoorbeeldTabelFactory _voorbeeldTabelFactory = DependencyInjection.Resolve<IVoorbeeldTabelFactory>();
        /// <summary>
        /// Passed by ref to _opmaakUi.Opslaan, which can set it; set to true directly after a
        /// successful model save in Instellingen mode.
        /// </summary>
        private bool _isOpgeslagen = false;
        private bool _isAlleenLezen = false;
        /// <summary>
        /// Data grid of the caller. It is null when the four-argument constructor is used, and
        /// every use here checks for null first.
        /// </summary>
        private BucGrid m_DataGrid = null;
        /// <summary>
        /// Starts as Onbekend; BepaalWijzigStatus fills it in only from that state, the Save
        /// buttons set GeenWijzigingen, Cancel sets Geannuleerd, and Apply and OnClosing reset it
        /// to Onbekend.
        /// </summary>
        private EWijzigStatus m_WijzigStatus = EWijzigStatus.Onbekend;
        /// <summary>
        /// Sentinel for both Doorstarten properties: while either still holds 1001, MoetDoorstarten
        /// is false and Doorstarten returns at once.
        /// </summary>
        private const int WaardeVoorNietDoorstarten = 1001;
        #endregion

        #region Public properties

        /// <summary>
        /// Set by the caller before the form loads to jump to a cell. A negative row is still
        /// allowed and is clamped to 0 when the cell is selected.
        /// </summary>
        public int DoorstartenRow { get; set; } = WaardeVoorNietDoorstarten;
        public int DoorstartenCol { get; set; } = WaardeVoorNietDoorstarten;

        /// <summary>
        /// Both coordinates must have been changed from the sentinel; setting only one of them does
        /// not trigger Doorstarten.
        /// </summary>
        private bool MoetDoorstarten => DoorstartenCol != WaardeVoorNietDoorstarten
                                        && DoorstartenRow != WaardeVoorNietDoorstarten;

        public BucSjabloonGrid SjabloonGrid { get; private set; }
        public EgsKen SjabloonMode { get; private set; }

        public bool Opgeslagen => _isOpgeslagen;

        /// <summary>
        /// Records the flag of the latest Opslaan call (true for Save As). It is set before any
        /// check, so it also changes when the save is refused.
        /// </summary>
        public bool AlsOpgeslagen { get; private set; }
        #endregion

        #region Public methods
        /// <summary>
        /// Variant without a data grid: Toepassen then does nothing, and
        /// DataGridRij2SjabloonGridRij returns -1.
        /// </summary>
        public BSjabloonDlg(
            IROTabel tabel,
            IOpmaakUi opmaakUi,
            EgsKen sjabloonmode,
            bool alleenlezen) : this(null, tabel, opmaakUi, sjabloonmode, alleenlezen) { }


        public BSjabloonDlg(
            BucGrid grid,
            IROTabel tabel,
            IOpmaakUi opmaakUi, EgsKen sjabloonmode,
            bool alleenlezen)
        {
            // InitializeComponent must run first, because Initialiseer changes the buttons it
            // creates and reads Name for the registry keys.
            InitializeComponent();
            Initialiseer(grid, tabel, opmaakUi, sjabloonmode, alleenlezen);
        }

        private void Initialiseer(
            BucGrid grid,
            IROTabel tabel,
            IOpmaakUi opmaakUi, EgsKen sjabloonmode,
            bool alleenlezen)
        {
            Icon = _client.Icon;

            m_DataGrid = grid;
            _tabel = tabel;
            _opmaakUi = opmaakUi;
            SjabloonMode = sjabloonmode;
            _isAlleenLezen = alleenlezen;
            // Both keys derive from Name, which InitializeComponent has already set to
            // "BSjabloonDlg".
            _RegSubKey = Name;
            ResizeKey = Name + "Size";

            // Checked before anything is read from the model, so a missing model raises
            // ArgumentException and not a null reference.
            if (opmaakUi._Model == null)
            {
                throw new ArgumentException("Missing model in argument", "opmaakUi");
            }

            _model = opmaakUi._Model;
            // ValideerModel sets _ValideModel; an invalid model stops construction with
            // OngeldigModelException.
            _model.ValideerModel(tabel);

            if (!_model._ValideModel)
            {
                throw new OngeldigModelException();
            }

            if (SjabloonMode == EgsKen.Tabel)
            {
                // Tabel mode edits a copy, so the stored layout stays untouched until Opslaan; the
                // copy is validated and its row kinds are sorted against this table before the
                // grid is built.
                _wijzigSjabloon =
                    opmaakUi.KopieerOpmaakSjabloon(
                        true);     // omdat we opensluitend met kopieen werken, gaan wij d'r nu vanuit dat
                //  het opmaaksjabloon ook een prioriteit en model eigenschappen heeft
                _wijzigOpmaak = _wijzigSjabloon.Opmaak;
                _wijzigOpmaak.ValideerOpmaak(tabel);

                if (!_wijzigOpmaak._ValideOpmaak)
                {
                    throw new OngeldigeOpmaakException();
                }

                _wijzigOpmaak.RijsoortenSorteren(tabel);
            }
            else
            {
                // Any mode other than Tabel falls in here and is forced to Instellingen, so later
                // code only ever sees Tabel or Instellingen; the new unnamed layout is filled with
                // the model's properties.
                _wijzigOpmaak = new BTabelOpmaak(tabel, "");
                SjabloonMode = EgsKen.Instellingen;
                _wijzigOpmaak.ModelEigenschappenToevoegen(_model, false);
            }

            // Creates SjabloonGrid, so it must come before the grid is first touched on the next
            // lines.
            MaakWerkblad();
            SjabloonGrid.InitDefaults();
            SjabloonGrid._Opmaak = _wijzigOpmaak;
            SjabloonGrid.AllowDrop = false;

            // In ProgrammaModel mode the sample table comes from the factory; when it returns
            // null, _VoorbeeldTabel keeps the grid's default. The other branch uses the model's
            // sample for a BMeetstaat and the table itself otherwise.
            if (_opmaakUi._SjbMode == BucBeheerModellen.ESjabloonBeheer.ProgrammaModel)
            {
                IFCTabel voorbeeldTabel = this._voorbeeldTabelFactory.MaakVoorbeeldTabel(tabel.TabelSoort());

                if (voorbeeldTabel != null)
                {
                    SjabloonGrid._VoorbeeldTabel = voorbeeldTabel;
                }

                if (m_DataGrid != null)
                {
                    // Copies the special cell type delegate and, when not empty, the currency
                    // symbol at position (-1, -1) from the data grid, so the preview matches it.
                    SjabloonGrid._MaakSpeciaalCelTypeDlgte = m_DataGrid._MaakSpeciaalCelTypeDlgte;
                    string symType = m_DataGrid.BGetTypeCurrencySymbol(-1, -1);

                    if (!string.IsNullOrEmpty(symType))
                    {
                        SjabloonGrid.BSetTypeCurrencySymbol(-1, -1, symType);
                    }
                }
            }
            else
            {
                // Voorbeeldtabel is voor de meetstaat
                // laden uit model (van de meetstaat)
                SjabloonGrid._VoorbeeldTabel = tabel is BMeetstaat item ? item._Model?.GeefVoorbeeldMeetstaat(true) : tabel; 
            }

            // The title depends on the mode: a fixed text for the standard layout name, otherwise
            // the layout name and description of the copy, or in Instellingen mode the model
            // description found by table kind.
            if (SjabloonMode == EgsKen.Tabel)
            {
                if (_wijzigOpmaak._Naam == BTabelOpmaakUi._StandaardOpmaakNaam)
                {
                    Text = ProjectResources.BRB0293;
                }
                else
                {
                    Text = string.Format(ProjectResources.BRB0294, _wijzigOpmaak._Naam, _wijzigSjabloon.Omschrijving);
                }

                if (_tabel.TabelSoort() == "onb") // beetje hardcoded, maar mag ook niet altijd
                {
                    _saveAsButton.Enabled = false;
                }
            }
            else
            {
                _saveAsButton.Visible = false;
                // An empty description is used when no entry in ModellenLijst has this table kind.
                string modelOms = _client.ModellenLijst.FirstOrDefault(x => x._ModelSoort == tabel.TabelSoort())?._ModelOms ?? string.Empty;
                Text = string.Format(ProjectResources.BRB0295, modelOms);
            }

            // ToonActief draws the grid first, because ToonPassief reads its column count to
            // enable the buttons.
            ToonActief(
                true);                     // Vanwege probleem met spread component op sommige computers wordt de boel anders niet goed getekend
            ToonPassief();

            // Runs after ToonPassief, because ToonPassief would otherwise enable the buttons again
            // whenever columns exist.
            if (_isAlleenLezen)
            {
                _splitter.Enabled = false;
                _sjabloonPassief.Enabled = false;
                _applyButton.Enabled = false;
                _saveButton.Enabled = false;
                _saveAsButton.Enabled = false;
            }
        }

        /// <summary>
        /// The popup tools live on the client's shared toolbar manager, so each dialog attaches its
        /// handlers here on load and detaches them in Dispose. Nothing is wired when the popup key
        /// is absent, and the cm_ fields then stay null.
        /// </summary>
        private void MaakPopupMenu()
        {
            if (_client.ToolbarsManager.Tools.Exists(CMNU_POPUPMENU_SJABLOON))
            {
                ((PopupMenuTool)_client.ToolbarsManager.Tools[CMNU_POPUPMENU_SJABLOON]).BeforeToolDropdown +=
                    PopupMenuTool_BeforeToolDropdown;
                cm_Verwijder = (ButtonTool)_client.ToolbarsManager.Tools[MNU_SJABLOON_VERWIJDEREN];
                cm_Passief = (ButtonTool)_client.ToolbarsManager.Tools[MNU_SJABLOON_PASSIEF];
                cm_EigenschappenSectie = (ButtonTool)_client.ToolbarsManager.Tools[MNU_SJABLOON_EIGENSCHAPPEN_SECTIE];
                cm_EigenschappenAlgemeen = (ButtonTool)_client.ToolbarsManager.Tools[MNU_SJABLOON_EIGENSCHAPPEN_ALGEMEEN];
                cm_Verwijder.ToolClick += this.VerwijderButton_Click;
                cm_Passief.ToolClick += this.Passief_Click;
                cm_EigenschappenSectie.ToolClick += this.EigenschappenSectie_Click;
                cm_EigenschappenAlgemeen.ToolClick += this.EigenschappenAlgemeen_Click;

                // Only Delete and Passive are blocked in read-only mode; both property entries
                // stay usable.
                if (_isAlleenLezen)
                {
                    cm_Verwijder.SharedProps.Enabled = false;
                    cm_Passief.SharedProps.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Builds the editing area in code rather than in InitializeComponent, with the grid set to
        /// read-only authorisation when needed.
        /// </summary>
        private void MaakWerkblad()
        {
            SjabloonGrid = new BucSjabloonGrid(this);

            if (_isAlleenLezen)
            {
                SjabloonGrid._Autorisatie = BucGrid.EAutorisatie.Geen;
            }

            _splitter = new Splitter();
            _sjabloonPassief = new BucSjabloonPassief(this);
            SjabloonGrid.Dock = DockStyle.Fill;
            _splitter.Dock = DockStyle.Right;
            _sjabloonPassief.Dock = DockStyle.Right;

            // Docking is laid out in reverse z-order, so BringToFront puts the Fill grid last and
            // it takes only the space left by the splitter and the right-docked panel.
            Controls.AddRange(new Control[]
                {SjabloonGrid, _splitter, _sjabloonPassief});

            SjabloonGrid.BringToFront();
            // Right clicks in the grid reach the dialog through this delegate.
            SjabloonGrid._RightMouseButtonClick = RightMouseButtonClick;
        }

        /// <summary>
        /// The coordinates are ignored; the popup always appears over the grid, and its items
        /// follow the selection in PopupMenuTool_BeforeToolDropdown.
        /// </summary>
        private void RightMouseButtonClick(object sender, int x, int y)
        {
            //X en Y zijn basis 0 ...!!!
            _client.ToolbarsManager.ShowPopup(CMNU_POPUPMENU_SJABLOON, SjabloonGrid);
        }

        /// <summary>
        /// Called from OnLoad. Moves to the requested cell, shows the form and simulates a double
        /// click there, which opens the properties for that cell.
        /// </summary>
        public void Doorstarten()
        {
            if (!MoetDoorstarten)
            {
                return;
            }

            SjabloonGrid.BSetCol(DoorstartenCol);
            // The column is used as given, while a negative row is clamped to 0 for selection
            // only.
            SjabloonGrid.BSetRow(DoorstartenRow < 0 ? 0 : DoorstartenRow);
            SjabloonGrid.BShowActiveCell(EGridToonRij.Nearest);

            // Only positive data-grid rows are translated into template rows; the translation can
            // return -1, which is then passed to the double click.
            if (DoorstartenRow > 0)
            {
                DoorstartenRow = DataGridRij2SjabloonGridRij(DoorstartenRow);
            }

            Show();
            SjabloonGrid.DoBGrid_DblClick(this, DoorstartenCol, DoorstartenRow);
        }

        /// <summary>
        /// Maps a data-grid row to the template row of its row kind. The kind is read at
        /// datagridrij - 1, and the index starts at 1 and rises by 1 for each row kind of the
        /// table. Example: kinds 'a','b','c' with the row's kind 'b' give 2 then 3, so 3 is
        /// returned. The result is -1 when there is no data grid or the kind is not in the list.
        /// </summary>
        public int DataGridRij2SjabloonGridRij(int datagridrij)
        {
            if (m_DataGrid != null)
            {
                int sjbRijIndex = 1;
                char rsoort = m_DataGrid._Tabel.RijSoort(datagridrij - 1);

                foreach (char tSoort in _tabel.RijSoorten())
                {
                    sjbRijIndex += 1;

                    if (tSoort == rsoort)
                    {
                        return sjbRijIndex;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Thin pass-throughs to the table, used by the grid and the property dialogs to resolve
        /// column names and data types.
        /// </summary>
        public int GeefTabelKolomIndex(string kolomNaam)
        {
            return _tabel.KolomIndex(kolomNaam);
        }

        public SDatatype GeefTabelKolomDatatype(int tabelKolomNr)
        {
            return _tabel.KolomDatatype(tabelKolomNr);
        }

        /// <summary>
        /// The flag is passed on to TekenSjabloon; the constructor passes true and later redraws
        /// pass false.
        /// </summary>
        public void ToonActief(bool aanHetInitialiseren)
        {
            SjabloonGrid.TekenSjabloon(aanHetInitialiseren);
        }

        /// <summary>
        /// Returns -1 when the table does not implement IBijzondereTabel; otherwise the table
        /// chooses the column.
        /// </summary>
        public int TabelBijzondereKolom(string bijzonderheid, object specificatie)
        {
            if (_tabel is IBijzondereTabel tabel)
            {
                return tabel.BijzondereKolom(bijzonderheid, specificatie);
            }

            return -1;
        }

        /// <summary>
        /// Save buttons are enabled only while the grid has at least one column. In read-only mode
        /// a later call can enable them again. Save As stays off for a layout of a table of the
        /// unknown kind ("onb"), as Initialiseer sets it.
        /// </summary>
        public void ToonPassief()
        {
            _sjabloonPassief.ToonPassief(_wijzigOpmaak, _tabel, _model, SjabloonMode);
            bool aantalKoln = SjabloonGrid.BGetColumnCount() > 0;
            _applyButton.Enabled = aantalKoln;
            _saveButton.Enabled = aantalKoln;
            _saveAsButton.Enabled = aantalKoln && !(SjabloonMode == EgsKen.Tabel && _tabel.TabelSoort() == "onb");
        }

        /// <summary>
        /// Property dialogs open only in Tabel mode, so every properties menu item does nothing in
        /// Instellingen mode. The dialog is modal, gets the template copy and the list of layouts
        /// (an empty array when null), and is disposed by the using block.
        /// </summary>
        private void ToonBGridPropDlg(EgsCat categorie, EgsKen kenmerken, string ttl)
        {
            if (SjabloonMode != EgsKen.Tabel)
            {
                return;
            }

            using (BSjabloonEgsOpmaakDlg dlg = new BSjabloonEgsOpmaakDlg(SjabloonGrid, categorie, kenmerken, ttl, _model, _tabel))
            {
                dlg._WijzigSjabloon = _wijzigSjabloon;
                dlg.SjabloonVzl(_opmaakUi.GeefTabelOpmaken(false) ?? []);
                dlg.ShowDialog(this);
            }
        }

        /// <summary>
        /// Returns true when the save went through or nothing had to be written, and false when the
        /// user must still act; callers only apply the layout and close on true.
        /// </summary>
        private bool Opslaan(bool opslaanAls)
        {
            AlsOpgeslagen = opslaanAls;

            // A layout without columns is never stored; the message text depends on the mode.
            if (_wijzigOpmaak.AantalKolommen() == 0)
            {
                MessageBox.Show(SjabloonMode == EgsKen.Tabel ? ProjectResources.BRB0313 : ProjectResources.BRB0314, ProjectResources.BRB0312);
                return false;
            }

            // Fills in m_WijzigStatus only when it is still Onbekend, so a status set earlier
            // decides what is written here.
            BepaalWijzigStatus();

            switch (SjabloonMode)
            {
                case EgsKen.Instellingen:

                    // In Instellingen mode the model built by BepaalWijzigStatus is stored even
                    // when nothing changed. A busy-database exception is thrown again to the
                    // caller; other DbExceptions are logged, shown, and make the save return
                    // false.
                    try
                    {
                        _opmaakUi.ModelOpslaan(_gewijzigdModel, _tabel);
                        m_DataGrid?.ModelEigenschappenToepassen(_gewijzigdModel);
                        _isOpgeslagen = true;
                    }
                    catch (Data.Exceptions.DbException dbExc)
                    {
                        if (dbExc is OpmaakDatabaseBezetException)
                        {
                            throw;
                        }
                        _logger.LogExceptionWithMessage(dbExc);
                        MessageBox.Show(dbExc.Message, ProjectResources.BRB0315, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }

                    break;

                case EgsKen.Tabel:
                    // The template is written only when it changed or on Save As; a refusal from
                    // _opmaakUi.Opslaan ends the save with false before the model is looked at.
                    if (m_WijzigStatus == EWijzigStatus.Gewijzigd || opslaanAls)
                    {
                        //Sjabloonpa behoort bij kopie van opmaak
                        if (!_opmaakUi.Opslaan(_wijzigSjabloon, opslaanAls, ref _isOpgeslagen))
                        {
                            return false;
                        }
                    }

                    // When the model itself changed, it is stored, and every layout that is not a
                    // model template is brought up to date with the new model properties.
                    if (_model._MutatieStatus == BewaarItemMutatieStatus.Gewijzigd)
                    {
                        _opmaakUi.ModelOpslaan(_model, _tabel);
                        //Valideer opmaak en op bepaalde punten ook modelsjablonen.
                        //Moet omdat b.v. bij het activeren van een modelkolom van passief naar actief een weergave e.d. vooraf bekend moet zijn
                        _opmaakUi._Opmaak.ValideerOpmaak(_tabel);

                        // Layouts not yet loaded are read first; each one is validated, its model
                        // properties are removed and added again from _model, and it is saved
                        // without Save As.
                        foreach (BOpmaakSjabloon sjabloon in _opmaakUi.GeefTabelOpmaken(true) ?? [])
                        {
                            if (!sjabloon.IsModelSjabloon)
                            {
                                //onderstaande wel nodig!
                                if (!sjabloon.OpmaakInitialized)
                                {
                                    sjabloon.Opmaak = _opmaakUi.Inlezen(_tabel, sjabloon.Naam, true);
                                }

                                //opgegegeven BTabelOpmaak in BOpmaakSjabloon moet wel gevist worden, omdat, naast de modeleigenschappen,
                                //er ook andere velden zijn,die tgv modelwijzigingen gevist moeten worden
                                sjabloon.Opmaak.ValideerOpmaak(_tabel);
                                sjabloon.Opmaak.ModelEigenschappenVerwijderen();
                                sjabloon.Opmaak.ModelEigenschappenToevoegen(_model, true);

                                // Passed by ref as Opslaan requires; its value after the call is
                                // not read.
                                bool ownTransactie = true;

                                _opmaakUi.Opslaan(
                                    sjabloon,
                                    false,
                                    ref ownTransactie); // opslaan met gewijzigde modelinfo
                            }
                        }

                        m_DataGrid?.ModelEigenschappenToepassen(_model);
                    }

                    break;
            }

            return true;
        }

        /// <summary>
        /// Does nothing without a data grid. Hertekenen(false) and Hertekenen(true) bracket the
        /// swap of the layout and the redraw of the rows.
        /// </summary>
        private void Toepassen()
        {
            if (m_DataGrid != null)
            {
                m_DataGrid.Hertekenen(false);
                // A layout read back after saving knows its columns by number only; validating
                // gives them their names, as Apply does after reading.
                _opmaakUi._Opmaak.ValideerOpmaak(_tabel);
                m_DataGrid.VervangOpmaak(_opmaakUi._Opmaak);
                m_DataGrid.TekenRijen();
                m_DataGrid.Hertekenen(true);
            }
        }

        /// <summary>
        /// Row-plus-column selections block Delete and, in Instellingen mode, the section
        /// properties; a row selection within the header rows blocks the section properties, and
        /// any row selection blocks Delete. Example: row 0 selected with 2 header rows gives both
        /// disabled.
        /// </summary>
        public void SetMenuStatus(int kol, int rij)
        {
            bool rijSel = SjabloonGrid.BIsRowSelected(rij);
            bool kolomSel = SjabloonGrid.BIsColSelected(kol);
            bool sectieProps = true;
            bool verwijderen = true;

            if (rijSel && kolomSel)
            {
                if (SjabloonMode == EgsKen.Instellingen)
                {
                    sectieProps = false;
                }

                verwijderen = false;
            }
            else if (rijSel)
            {
                if ((rij >= 0) && (rij < SjabloonGrid._SjbColHeaderRows))
                {
                    sectieProps = false;
                }

                verwijderen = false;
            }

            cm_EigenschappenSectie.SharedProps.Enabled = sectieProps;
            cm_Verwijder.SharedProps.Enabled = verwijderen;
        }

        //Kolom en rij zijn incl. de variabele rijen kop, rijen en voet-blok
        public void WijzigEigenschapSet(int col, int row)
        {
            //Bepaal onderdeel van het sjabloon waar eigenschappen van gewijzigd moeten worden
            bool propsOk = true;
            // A negative coordinate means a whole column, a whole row or (both negative) the whole
            // table, as EigenschappenAlgemeen_Click passes (-1, -1).
            int konst = 0;

            if ((row < konst) || (col < konst))
            {
                if ((row < konst) && (col < konst))
                {
                    // General properties only in Tabel mode; the grid selection is cleared to (-1,
                    // -1) before the dialog opens.
                    if (SjabloonMode == EgsKen.Tabel)
                    {
                        SjabloonGrid.BSetRow(-1);
                        SjabloonGrid.BSetCol(-1);
                        ToonBGridPropDlg(EgsCat.AlgemeenProperties, EgsKen.Tabel, ProjectResources.BRstr_propopmaak);
                    }
                }
                else if (row < konst)
                {
                    // Selection is set to the whole column or row before the dialog opens, so the
                    // dialog acts on that part.
                    SjabloonGrid.BSetRow(-1);
                    SjabloonGrid.BSetCol(col);
                    ToonBGridPropDlg(EgsCat.KolomProperties, EgsKen.Kolom, ProjectResources.BRstr_propkolom);
                }
                else if (col < konst)
                {
                    SjabloonGrid.BSetCol(-1);
                    SjabloonGrid.BSetRow(row);
                    ToonBGridPropDlg(EgsCat.RijsoortProperties, EgsKen.Rij, ProjectResources.BRstr_proprij);
                }
                else
                {
                    propsOk = false;
                }
            }
            else if (row < SjabloonGrid._SjbColHeaderRows)
            {
                //Kolom eigenschappen
                int realCol = col;

                // Header rows lead to column header properties, but only when the layout has a
                // column at that index; otherwise nothing happens and no message is shown.
                if (SjabloonGrid._Opmaak.GeefKolom(realCol) != null)
                {
                    ToonBGridPropDlg(EgsCat.KolomkopProperties, EgsKen.Kolomkop, ProjectResources.BRstr_propkop);
                }
            }
            else
            {
                // Data cells have no own property set, so the user gets a message instead.
                propsOk = false;
            }

            if (!propsOk)
            {
                MessageBox.Show(ProjectResources.BRB0317, ProjectResources.BRB0316);
            }
        }

        /// <summary>
        /// Redraws both the grid and the panel only when ToevoegenKolom reports that it added the
        /// column; -1 is passed as the position.
        /// </summary>
        public void MaakPassieveKolomActief(string kolomNaam)
        {
            if (SjabloonGrid.ToevoegenKolom(kolomNaam, -1))
            {
                ToonActief(false);
                ToonPassief();
            }
        }

        /// <summary>
        /// Shown in the label on the button panel.
        /// </summary>
        public void StatusMelding(string melding)
        {
            _meldingLabel.Text = melding;
        }

        #endregion

        #region Event overrides

        /// <summary>
        /// Designer mode stops here, so the client, the popup and Doorstarten are not touched
        /// there. The form takes the client's top, left and width; MaakPopupMenu runs before
        /// Doorstarten, whose double click may need the menu.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (this.IsInDesignMode())
            {
                return;
            }

            Top = _client.Top;
            Left = _client.Left;
            Width = _client.Width;
            MaakPopupMenu();
            Doorstarten();
        }

        //stel m_WijzigStatus in
        private void BepaalWijzigStatus()
        {
            // Works out the status once per Onbekend state. Instellingen compares a model rebuilt
            // from the edited layout with _model; Tabel asks the copy for its mutation status
            // against the current layout, and anything other than Origineel counts as a change.
            if (m_WijzigStatus == EWijzigStatus.Onbekend)
            {
                m_WijzigStatus = EWijzigStatus.GeenWijzigingen;

                if (SjabloonMode == EgsKen.Instellingen)
                {
                    // The rebuilt model is marked as a model template when _model is new.
                    bool modelSjabloon = _model._MutatieStatus == BewaarItemMutatieStatus.Nieuw;
                    _gewijzigdModel = new BTabelModel(_wijzigOpmaak, modelSjabloon);

                    if (_gewijzigdModel.IsGewijzigd(_model))
                    {
                        m_WijzigStatus = EWijzigStatus.Gewijzigd;
                    }
                }
                else
                {
                    BTabelOpmaak opm = _opmaakUi._Opmaak;

                    if (_wijzigSjabloon.GeefMutatieStatus(opm) != BewaarItemMutatieStatus.Origineel)
                    {
                        m_WijzigStatus = EWijzigStatus.Gewijzigd;
                    }
                }
            }
        }

        /// <summary>
        /// After Cancel the prompt is skipped and any changes are dropped. Otherwise a change leads
        /// to a Yes/No/Cancel question, with texts chosen by mode and a standard-layout caption
        /// when the copy has a negative Id.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (m_WijzigStatus == EWijzigStatus.Geannuleerd)
            {
                base.OnClosing(e);
                return;
            }

            //stel m_WijzigStatus in
            BepaalWijzigStatus();

            if (m_WijzigStatus == EWijzigStatus.Gewijzigd)
            {
                string msg = ProjectResources.BRB0318;
                string caption = ProjectResources.BRB0319;

                if (SjabloonMode == EgsKen.Instellingen)
                {
                    msg = ProjectResources.BRB0320;
                    caption = ProjectResources.BRB0321;
                }
                else
                {
                    if (_wijzigSjabloon.Id < 0)
                    {
                        caption = ProjectResources.BRB0293; //Standaard opmaak
                    }
                }

                const MessageBoxButtons buttons = MessageBoxButtons.YesNoCancel;
                const MessageBoxIcon messageBoxIcon = MessageBoxIcon.Question;

                DialogResult res = MessageBox.Show(msg, caption, buttons, messageBoxIcon);

                switch (res)
                {
                    case DialogResult.Yes:
                        // Yes saves and applies and sets DialogResult OK; when Opslaan returns
                        // false, closing goes on with the result unchanged.
                        if (Opslaan(false))
                        {
                            Toepassen();
                            DialogResult = DialogResult.OK;
                        }

                        break;
                    case DialogResult.No:
                        break;
                    // Only Cancel keeps the form open; the status is still reset below, so the
                    // next close checks again.
                    case DialogResult.Cancel:
                        e.Cancel = true; /* Do not close form */
                        break;
                }
            }

            // Zet m_WijzigStatus op onbekend zodat een evt. undo'ed wijziging gedetecteerd wordt
            m_WijzigStatus = EWijzigStatus.Onbekend;

            base.OnClosing(e);
        }

        #endregion Event overrides
        

        #region Event handlers

        /// <summary>
        /// Acts only on a row-header selection below the header rows or on a column selection
        /// within the header rows; other selections are ignored.
        /// </summary>
        private void EigenschappenSectie_Click(object sender, EventArgs e)
        {
            _telemetryClient.TrackMenuItem("EigenschappenSectie_Click");
            int row = SjabloonGrid.BGetSelBlockRow(0);
            int col = SjabloonGrid.BGetSelBlockCol(0);
            int headerRowAantal = SjabloonGrid._SjbColHeaderRows;

            if (((col == -1) && (row >= headerRowAantal))
                || ((col >= 0) && (row < headerRowAantal)))
            {
                WijzigEigenschapSet(col, row);
            }
        }

        private void EigenschappenAlgemeen_Click(object sender, EventArgs e)
        {
            _telemetryClient.TrackMenuItem("EigenschappenAlgemeen_Click");
            // Both -1 values select the general properties in WijzigEigenschapSet.
            WijzigEigenschapSet(-1, -1);
        }

        private void Passief_Click(object sender, EventArgs e)
        {
            _telemetryClient.TrackMenuItem("Passief_Click");
            // Toggles the passive panel; its contents are refreshed by ToonPassief.
            _sjabloonPassief.Visible = !_sjabloonPassief.Visible;
        }

        private void VerwijderButton_Click(object sender, EventArgs e)
        {
            _telemetryClient.TrackMenuItem("VerwijderButton_Click");
            // Deletes the selected columns in the grid.
            SjabloonGrid.VerwijderKolommen();
        }

        #region OK knop
        /// <summary>
        /// After a successful save the status is set to GeenWijzigingen, so the close prompt in
        /// OnClosing finds no change and Close goes through without asking.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            if (Opslaan(false))
            {
                Toepassen();
                m_WijzigStatus = EWijzigStatus.GeenWijzigingen;
                DialogResult = DialogResult.OK;
                Close();
            }
        }
        #endregion

        #region Toepassen knop
        /// <summary>
        /// The Tabel refresh below runs even when Opslaan returned false, and the status is reset
        /// to Onbekend so that the next check compares against the refreshed state.
        /// </summary>
        private void Apply_Click(object sender, EventArgs e)
        {
            if (Opslaan(false))
            {
                Toepassen();
            }

            if (SjabloonMode == EgsKen.Tabel)
            {
                _opmaakUi.Verversen();
                // The layout is validated against the data grid's table when there is one,
                // otherwise against this table.
                IROTabel tabel = m_DataGrid != null ? m_DataGrid._Tabel : _tabel;
                _opmaakUi._Opmaak.ValideerOpmaak(tabel);
                // Takes a new copy of the refreshed layout, moves the edits of the old copy into
                // it and edits that from now on, updating the title to match.
                var opmaak = _opmaakUi.KopieerOpmaakSjabloon(false);
                opmaak.NeemOpmaakOver(_wijzigSjabloon);
                _wijzigSjabloon = opmaak;
                Text = string.Format(ProjectResources.BRB0294, _wijzigSjabloon.Naam, _wijzigSjabloon.Omschrijving);
            }

            m_WijzigStatus = EWijzigStatus.Onbekend;
        }
        #endregion

        #region Opslaan als knop

        /// <summary>
        /// Same as Save but with the Save As flag, which makes Opslaan write the template even when
        /// it did not change.
        /// </summary>
        private void SaveAs_Click(object sender, EventArgs e)
        {
            if (Opslaan(true))
            {
                Toepassen();
                m_WijzigStatus = EWijzigStatus.GeenWijzigingen;
                DialogResult = DialogResult.OK;
                Close();
            }
        }
        #endregion

        #region Annuleren knop
        private void Cancel_Click(object sender, EventArgs e)
        {
            // The Cancel button's DialogResult closes the form; this status makes OnClosing skip
            // the save prompt.
            m_WijzigStatus = EWijzigStatus.Geannuleerd;
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Sets the caption and availability of the section item from the first selected block.
        /// Example with 2 header rows: column 3, row 1 gives the header text; column 3, row 5 gives
        /// the cell text and disables the item; column -1, row 0 gives the row text, disabled.
        /// </summary>
        private void PopupMenuTool_BeforeToolDropdown(object sender, BeforeToolDropdownEventArgs e)
        {
            cm_EigenschappenSectie.SharedProps.Enabled = true;
            int selCol = SjabloonGrid.BGetSelBlockCol(0);
            int selRow = SjabloonGrid.BGetSelBlockRow(0);
            int headerRowAantal = SjabloonGrid._SjbColHeaderRows;
            string propText;

            if (selCol < 0)
            {
                if (selRow < SjabloonGrid._SjbColHeaderRows)
                {
                    cm_EigenschappenSectie.SharedProps.Enabled = false;
                }

                propText = ProjectResources.BRstr_proprij;
            }
            else if (selRow < 0)
            {
                propText = ProjectResources.BRstr_propkolom;
            }
            else
            {
                if (selRow < headerRowAantal)
                {
                    propText = ProjectResources.BRstr_propkop;
                }
                else
                {
                    cm_EigenschappenSectie.SharedProps.Enabled = false;
                    propText = ProjectResources.BRstr_propcel;
                }
            }

            cm_EigenschappenSectie.SharedProps.Caption = propText;
        }
        #endregion

        //vervangt verloren lngbestanden door lettertypen op systeem
        public void ReplaceFont(BEgsVzl evzl, EgsCat categorie, EgsKen kenmerken)
        {
            // Looks through the property set for font-name entries whose name matches no installed
            // family; the first one found is replaced, the template is marked as changed and
            // saved, and the loop stops.
            bool opgeslagen = false;

            for (int i = 0, n = evzl._Vzl.Count; i < n; i++)
            {
                if (evzl._Vzl[i] is BTGE_Tekst lt && lt._Id == EgsID.FontNaam)
                {
                    string lname = lt._Waarde;
                    bool eigenlettertype = false;
                    // The comparison is ordinal and so case-sensitive: a stored name that differs
                    // from the installed one only in case counts as missing.
                    foreach (var fam in FontFamily.Families) 
                        if (String.CompareOrdinal(fam.Name, lname) ==0) 
                        {
                            eigenlettertype = true;
                            break;
                        }
                    if (!eigenlettertype)
                    {
                        // The dialog is used without being shown: a fixed font is set on it, and
                        // the two change notifications store the new font in the layout.
                        BSjabloonEgsOpmaakDlg dlg = new BSjabloonEgsOpmaakDlg(
                            SjabloonGrid,
                            categorie, kenmerken, string.Empty, _model, _tabel)
                        {
                            _WijzigSjabloon = _wijzigSjabloon
                        };

                        dlg.SjabloonVzl(_opmaakUi.GeefTabelOpmaken(false));

                        //onderstaand twee keer kleine wijziging van lettertype voor zetten van nieuw lettertype in meetstaat
                        //wat natuurlijk niet gebeurd als wat het lettertype is meegegeven
                        dlg._BucLettertype._Font =
                            new Font("Microsoft Sans Serif", 8.25f); // gaat om datum van DefaultFont
                        //Voor onderstaand wordt lngbestanden overgezet.
                        dlg.OnLettertypeGewijzigd(EgsID.FontNaam);
                        dlg.OnLettertypeGewijzigd(EgsID.Eindbedrag);
                        dlg.Dispose();
                        // The status and mutation flag are forced to Gewijzigd so that Opslaan
                        // writes the template.
                        m_WijzigStatus = EWijzigStatus.Gewijzigd;
                        _wijzigSjabloon.ZetMutatieStatus(BewaarItemMutatieStatus.Gewijzigd);
                        Opslaan(false);
                        opgeslagen = true;
                    }
                }

                // Ends the scan after the first replacement, since Opslaan has already run.
                if (opgeslagen)
                {
                    break;
                }
            }
        }

        //eigenschappen van object zijn: algemeen, kolom, kolomkop en rijsoort
        //deze methode wordt ook opgeroepen door BWerkbalk.ToonSjablonenLijst
        //en wel in het geval er naar een ander sjabloon wordt gewisseld zie ook BWerkbalk.ToonSjablonenLijst (evt. hele code meenemen)
        public void UnknownFontMeetstaat()
        {
            //algemeen
            BEgsVzl evzl = SjabloonGrid._Opmaak._Eigenschappen;
            // General properties come first, then each column's header and column properties. The
            // column count is taken from the data grid, so nothing but the general set is checked
            // without one.
            ReplaceFont(evzl, EgsCat.AlgemeenProperties, EgsKen.Tabel);

            //kolom en kolomkop
            if (m_DataGrid != null)
            {
                for (int nKol = m_DataGrid.BGetColumnCount(), n = 0; n < nKol; n++)
                {
                    // The grid's active column is set so that the property dialog in ReplaceFont
                    // works on that column.
                    SjabloonGrid.BSetActiveColumnIndex(n);
                    BOpmaakKolom opmaakkolom = SjabloonGrid._Opmaak.GeefKolom(n);

                    //kolomkop
                    evzl = opmaakkolom.GeefKopRegelEigenschappen(-1000);

                    // Columns without header properties are skipped.
                    if (evzl != null)
                    {
                        ReplaceFont(evzl, EgsCat.KolomProperties, EgsKen.Kolom);
                    }

                    //kolom
                    ReplaceFont(opmaakkolom._Eigenschappen, EgsCat.KolomProperties, EgsKen.Kolom);
                }
            }

            // Applies the layout to the data grid only after a successful save and then marks the
            // dialog as unchanged.
            if (Opslaan(false))
            {
                //Nu pas sjabloonGrid wissen
                Toepassen();
                m_WijzigStatus = EWijzigStatus.GeenWijzigingen;
            }
        }

        /// <summary>
        /// Checks only the general properties and does not call Opslaan itself; ReplaceFont saves
        /// when it replaces a font.
        /// </summary>
        public void UnknownFontAlgemeen() //algemeen
        {
            BEgsVzl evzl = SjabloonGrid._Opmaak._Eigenschappen;
            ReplaceFont(evzl, EgsCat.AlgemeenProperties, EgsKen.Tabel);
        }

        public void UnknownFontRijsoort(int i) //rijsoort
        {
            // The grid row is one past the row-kind index i; a missing row kind is skipped.
            SjabloonGrid.BSetActiveRowIndex(i + 1);
            BEgsVzl evzl = SjabloonGrid._Opmaak.GeefRijSoort(i)?._Eigenschappen;

            if (evzl != null)
            {
                ReplaceFont(evzl, EgsCat.RijsoortProperties, EgsKen.Rij);
            }
        }

        public void UnknownFontKolomkop(int i) //kolomkop
        {
            // Selects column i at row 0 before reading its header properties.
            SjabloonGrid.BSetActiveColumnIndex(i);
            SjabloonGrid.BSetActiveRowIndex(0);

            BEgsVzl evzl = SjabloonGrid._Opmaak.GeefKolom(i).GeefKopRegelEigenschappen(-1000);

            if (evzl != null)
            {
                ReplaceFont(evzl, EgsCat.KolomkopProperties, EgsKen.Kolomkop);
            }
        }

        /// <summary>
        /// Checks the column properties of every data-grid column, then saves and applies as
        /// UnknownFontMeetstaat does.
        /// </summary>
        public void UnknownFont() //kolom
        {
            if (m_DataGrid != null)
            {
                for (int nKol = m_DataGrid.BGetColumnCount(), n = 0; n < nKol; n++)
                {
                    SjabloonGrid.BSetActiveColumnIndex(n);
                    BOpmaakKolom opmaakkolom = SjabloonGrid._Opmaak.GeefKolom(n);

                    //kolom
                    ReplaceFont(opmaakkolom._Eigenschappen, EgsCat.KolomProperties, EgsKen.Kolom);
                }
            }

            if (Opslaan(false))
            {
                //Nu pas sjabloonGrid wissen
                Toepassen();
                m_WijzigStatus = EWijzigStatus.GeenWijzigingen;
            }
        }

        #region Dispose

        /// <summary>
        /// Detaches the handlers that MaakPopupMenu attached to the shared toolbar tools. The
        /// dropdown handler is only removed when cm_Verwijder was set, that is when the popup key
        /// existed at load.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (cm_Verwijder != null)
                {
                    cm_Verwijder.ToolClick -= this.VerwijderButton_Click;

                    if (_client.ToolbarsManager.Tools.Exists(CMNU_POPUPMENU_SJABLOON))
                    {
                        ((PopupMenuTool)_client.ToolbarsManager.Tools[CMNU_POPUPMENU_SJABLOON]).BeforeToolDropdown -=
                            PopupMenuTool_BeforeToolDropdown;
                    }
                }

                if (cm_Passief != null)
                {
                    cm_Passief.ToolClick -= this.Passief_Click;
                }

                if (cm_EigenschappenSectie != null)
                {
                    cm_EigenschappenSectie.ToolClick -= this.EigenschappenSectie_Click;
                }

                if (cm_EigenschappenAlgemeen != null)
                {
                    cm_EigenschappenAlgemeen.ToolClick -= this.EigenschappenAlgemeen_Click;
                }
            }

            base.Dispose(disposing);
        }

        #endregion Dispose

        #endregion

        #region Component Designer generated variables declarations

        /// <summary>
        /// Filled in by MaakPopupMenu from the client toolbar; they stay null when the popup key is
        /// absent.
        /// </summary>
        private ButtonTool cm_Verwijder;
        private ButtonTool cm_Passief;
        private ButtonTool cm_EigenschappenSectie;
        private ButtonTool cm_EigenschappenAlgemeen;
        #endregion

        #region Component Designer generated code

        // NOTE: The following procedure is required by the Component Designer
        // It can be modified using the Component Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BSjabloonDlg));
            _saveButton = new Button();
            _knoppenPanel = new Panel();
            _meldingLabel = new Label();
            _cancelButton = new Button();
            _applyButton = new Button();
            _saveAsButton = new Button();
            _knoppenPanel.SuspendLayout();
            SuspendLayout();
            resources.ApplyResources(_saveButton, "cm_Save");
            _saveButton.Name = "cm_Save";
            _saveButton.Click += SaveButton_Click;
            _knoppenPanel.BackColor = SystemColors.Control;
            _knoppenPanel.Controls.Add(_meldingLabel);
            _knoppenPanel.Controls.Add(_saveButton);
            _knoppenPanel.Controls.Add(_cancelButton);
            _knoppenPanel.Controls.Add(_applyButton);
            _knoppenPanel.Controls.Add(_saveAsButton);
            resources.ApplyResources(_knoppenPanel, "m_KnoppenPanel");
            _knoppenPanel.Name = "m_KnoppenPanel";
            resources.ApplyResources(_meldingLabel, "m_lblMelding");
            _meldingLabel.BackColor = SystemColors.Control;
            _meldingLabel.Name = "m_lblMelding";
            resources.ApplyResources(_cancelButton, "cm_Cancel");
            _cancelButton.BackColor = SystemColors.Control;
            _cancelButton.DialogResult = DialogResult.Cancel;
            _cancelButton.Name = "cm_Cancel";
            _cancelButton.UseVisualStyleBackColor = false;
            _cancelButton.Click += Cancel_Click;
            resources.ApplyResources(_applyButton, "cm_Apply");
            _applyButton.Name = "cm_Apply";
            _applyButton.Click += Apply_Click;
            resources.ApplyResources(_saveAsButton, "cm_SaveAs");
            _saveAsButton.Name = "cm_SaveAs";
            _saveAsButton.Click += SaveAs_Click;
            resources.ApplyResources(this, "$this");
            CancelButton = _cancelButton;
            Controls.Add(_knoppenPanel);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            MaximizeBox = true;
            Name = "BSjabloonDlg";
            _knoppenPanel.ResumeLayout(false);
            _knoppenPanel.PerformLayout();
            ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Onbekend means not yet checked; Geannuleerd is set only by Cancel and makes OnClosing
        /// skip the save prompt.
        /// </summary>
        private enum EWijzigStatus
        {
            Onbekend,
            GeenWijzigingen,
            Gewijzigd,
            Geannuleerd,
        }
    }
}
