/*
 * Shows a budget, or a given filtered table of it, as a grid, and drives its right-click menu, the
 * editing of hourly-wage and hour-norm-type cells, the collapsing and expanding of element rows
 * and the maintenance scenario dialog. Menu clicks arrive in ToolClickBegrotingGrid, which
 * dispatches by tool key to handlers that forward to the owning BTradRefChild or BTucBegroting, or
 * that write a line's control code through WijzigBegrotingsregel and refresh. OnKolEnter records
 * the active column. The wage helpers read it to build a BFaktorComboBoxCellType, which lists the
 * wages and parses the chosen text back. Collapse flags live on budget lines, and
 * ElementInhoudZichtbaar turns them into row visibility.
 */
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Configuratie;
using TalviNix.Data;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Begroting.Controls;
using TalviNix.UI.Begroting.Dialogs;
using TalviNix.UI.Brink;
using TalviNix.UI.Extensions;
using TalviNix.UI.LicenseModule;
using TalviNix.UI.MJOBRapportage;
using TalviNix.UI.Modulen.Onderhoud;
using TalviNix.UI.Programma;
using LanraVan;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.ApplicationInsights;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TalviNix.UI.Begroting.Grids
{
    public partial class BTucBegrotingGrid : BucTradBegrGegGrid
    {
        /// <summary>
        /// Services resolved from the IoC container in the constructor. Focus control registers
        /// this grid when it loses focus. The license provider gates the maintenance scenario on
        /// double click. Rounding sets the comparison amount in ToonScenario. Telemetry records
        /// each menu click through MeldingLoggen.
        /// </summary>
        private readonly IFocusControle   _focusControle;  
        private readonly ILicenseProvider _licenseProvider;
        private readonly IBAfronden       _afronden;
        private readonly TelemetryClient  _telemetryClient;
        
        /// <summary>
        /// Null-safe toggle of the shared enabled state of the 'Kies code' tool. When Initialize
        /// found no such tool, the getter reports false and the setter does nothing.
        /// </summary>
        public bool KiesCodeEnabled
        {
            get
            {
                return cm_KiesCode != null && cm_KiesCode.SharedProps.Enabled;
            }

            set
            {
                if (cm_KiesCode != null)
                    cm_KiesCode.SharedProps.Enabled = value;
            }
        }

        /// <summary>
        /// True when the 'Regel actief' tool is checked. ZetMenuitemsAanUitChecked checks it for a
        /// line that is not active, so checked means the line is deactivated.
        /// </summary>
        public bool _RegelDeactiverenChecked
        {
            get { return cm_RijActief != null && cm_RijActief.Checked; }
        }

        /// <summary>
        /// Key of the print toggle tool, or an empty string when Initialize found no such tool. The
        /// two properties that follow use the same pattern for the bold-print and breakdown-print
        /// tools.
        /// </summary>
        public string _RegelNietAfdrukkenKey
        {
            get { return cm_RijAfdrukken == null ? string.Empty : cm_RijAfdrukken.Key; }
        }

        public string _RijAttentieKey
        {
            get { return cm_Attentie == null ? string.Empty : cm_Attentie.Key; }
        }

        public string _RijOnderbAfdKey
        {
            get { return cm_Onderbouwing == null ? string.Empty : cm_Onderbouwing.Key; }
        }

        /// <summary>
        /// Structure of the shown budget, read again through the budget UI on each access.
        /// </summary>
        private IStructuur _Structuur
        {
            get { return m_BegrotingUi._Begroting._Stu; }
        }

        /// <summary>
        /// Maps the column recorded by OnKolEnter to the hourly-wage field it holds: the code, the
        /// amount or neither. MaakComboBox, DoBGrid_KeyDown and the F2 path use it to choose the
        /// combo mode.
        /// </summary>
        private EUurloonRelatie _IsUurloonKolom
        {
            get
            {
                switch (m_ActieveKolom)
                {
                    case BBegrotingsRegel.EGegeven.Uurloon_Code:
                        return EUurloonRelatie.Code;

                    case BBegrotingsRegel.EGegeven.Uurloon_Bedrag:
                        return EUurloonRelatie.Bedrag;

                    default:
                        return EUurloonRelatie.Geen;
                }
            }
        }

        /// <summary>
        /// True when the active column is the hour-norm type, which F2 also turns into a combo box.
        /// </summary>
        private bool _IsUurnormtypeKolom { get { return m_ActieveKolom == BBegrotingsRegel.EGegeven.Uurnormtype; } }

        /// <summary>
        /// When set, paste, insert and delete are passed the inverse of this flag in the menu, and
        /// collapsing and expanding of elements is skipped.
        /// </summary>
        public bool _FilterView
        {
            get { return m_FilterView; }
            set { m_FilterView = value; }
        }

        /// <summary>
        /// Structure index, not grid row, of the element last handled by ToggleInUitKlappen.
        /// </summary>
        public int _LaatstUitGeklapteRegelIndex
        {
            get { return m_LaatstUitGeklapteRegelIndex; }
        }

        /// <summary>
        /// When not Geen, VervangOpmaak builds a difference layout on top of the base layout, and
        /// header double clicks map difference columns back to base columns.
        /// </summary>
        internal EVerschilMode _VerschillenMode
        {
            get { return m_VerschillenMode; }
            set { m_VerschillenMode = value; }
        }

        #region properties

        /// <summary>
        /// Highest heading level. ZetMenuitemsAanUitChecked looks for buttons ButtonKop1 to
        /// ButtonKop10, and GetRijStyleName caps element style suffixes at this level.
        /// </summary>
        internal const  int     c_MaxKopNiveau  = 10;

        /// <summary>
        /// Heading tool keys end in the control code that cm_Koppen_Click writes, so 'ButtonKop2'
        /// writes '2'.
        /// </summary>
        private const string CMNU_KOP1            = "ButtonKop1";
        private const string CMNU_KOP2            = "ButtonKop2";
        private const string CMNU_KOP3            = "ButtonKop3";
        internal const string CMNU_KOP           = "ButtonKop";

        private const string CMNU_BGRREGEL_NORMAAL    = "ButtonBgrRegelNormaal";
        private const string CMNU_BGRREGEL_VOORLOPIG  = "ButtonVoorlopig";
        private const string CMNU_POST_TBV_VAST_TOTAAL = "Post tbv vast totaal";
        private const string CMNU_COMMENTAAR          = "Commentaar";

        /// <summary>
        /// Surcharge and collection-post tool keys. cm_Opslagpost_Click and cm_Verzamelpost_Click
        /// map each key to a one-character control code.
        /// </summary>
        private const string CMNU_OSP_PCT             = "ButtonOspPct";
        private const string CMNU_OSP_TTOT            = "ButtonOspTtot";
        private const string CMNU_OSP_ELTTTOT         = "ButtonOspEltTtot";
        private const string CMNU_OSP_TTOT_OPS        = "ButtonOspTtotOps";
        private const string CMNU_OSP_ETOT_OPS        = "ButtonOspEtotOps";

        private const string CMNU_VZP_BTO             = "ButtonVzpBto";
        private const string CMNU_VZP_NTO             = "ButtonVzpNto";
        private const string CMNU_VZP_G               = "ButtonVzpG";
        private const string CMNU_VZP_S               = "ButtonVzpS";
        private const string CMNU_VZP_V               = "ButtonVzpV";

        /// <summary>
        /// Toolbar tools looked up by key in Initialize. Any of them stays null when the toolbar
        /// manager has no tool with that key, which the public properties above check for.
        /// </summary>
        private ButtonTool      cm_KiesCode;
        private StateButtonTool cm_MaakLangtekst;
        private StateButtonTool cm_RijActief;
        private StateButtonTool cm_RijAfdrukken;
        private StateButtonTool cm_RijATP;
        private StateButtonTool cm_RijAOH;
        private StateButtonTool cm_RijPaginaEinde;
        private StateButtonTool cm_Attentie;
        private StateButtonTool cm_Onderbouwing;
        private ButtonTool      cm_PostVasttotaal;
        private StateButtonTool cm_RijVastPrijs;   

        /// <summary>
        /// Owning budget control, which handles most line status toggles, the UmcMiddelVraag checks
        /// and grid refreshes.
        /// </summary>
        private readonly BTucBegroting        m_TucBegroting;

        /// <summary>
        /// Combo cell types made lazily by MaakComboBox and shared by all rows. Decimals and list
        /// source are fixed when each is first made; list width and the original values are set
        /// again on each use.
        /// </summary>
        private BFaktorComboBoxCellType       m_UurloonKodeCellType;
        private BFaktorComboBoxCellType       m_UurloonGetalCellType;
        private BComboBoxCellType             m_UurnormtypeCellType;

        /// <summary>
        /// Budget UI. When no filtered table was given, it is also the table held in m_BgrTabel and
        /// shown by the base grid.
        /// </summary>
        private readonly BBegrotingUi         m_BegrotingUi;
        private readonly IBegrotingTabel      m_BgrTabel;
        /// <summary>
        /// Table field of the active column, set by OnKolEnter.
        /// </summary>
        private BBegrotingsRegel.EGegeven     m_ActieveKolom;
        private int                           m_LaatstUitGeklapteRegelIndex;
        private bool                          m_FilterView;
        private EVerschilMode                 m_VerschillenMode;
        /// <summary>
        /// Row remembered when all chapters are collapsed, so that expanding everything can return
        /// to it.
        /// </summary>
        private int                           m_BewaardeIndexVoorAllesUitklappen;
        /// <summary>
        /// Layout without difference columns. VervangOpmaak keeps it current, and header double
        /// clicks look field numbers up in it.
        /// </summary>
        private BTabelOpmaak                  m_BasisOpmaak;


        #endregion


        /// <summary>
        /// Controle voor het tonen van een BegrotingsTabel.
        /// </summary>
        public BTucBegrotingGrid(BTradRefChild            tradRefChild,
                                 BTucBegroting            ucBegroting,
                                 BBegrotingUi             begrotingUi,
                                 BTabelOpmaak             opmaak)
                  : this (tradRefChild, ucBegroting, begrotingUi, null, opmaak)
        {
        }

        /// <summary>
        /// Controle voor het tonen van een BegrotingsTabel; zonder tabel toont de grid de begroting
        /// zelf, anders de gegeven (gefilterde) tabel van die begroting.
        /// </summary>
        public BTucBegrotingGrid(BTradRefChild            tradRefChild,
                                 BTucBegroting            ucBegroting,
                                 BBegrotingUi             begrotingUi,
                                 IBegrotingTabel          tabel,
                                 BTabelOpmaak             opmaak)
                  : base(tradRefChild, tabel ?? begrotingUi, opmaak)
        {
            // m_BgrTabel falls back to the budget UI in the same way as the table passed to the
            // base class, so both refer to the same table.
            m_TucBegroting = ucBegroting;
            m_BegrotingUi = begrotingUi;
            m_BgrTabel = tabel ?? begrotingUi;
            m_BasisOpmaak = opmaak;
            // Services are resolved before Initialize and the menu setup run.
            _focusControle = DependencyConfiguration.IoC.Resolve<IFocusControle>();
            _licenseProvider = DependencyConfiguration.IoC.Resolve<ILicenseProvider>();
            _afronden = DependencyConfiguration.IoC.Resolve<IBAfronden>();
            _telemetryClient = DependencyConfiguration.IoC.Resolve<TelemetryClient>();
            // Initialize picks up the toolbar tools this grid toggles, then MaakPopupmenu sets the
            // menu's starting enabled state.
            Initialize();
            MaakPopupmenu();
        }

        private void Initialize()
        {
            // Each tool is found by key in the shared toolbar manager. The keys match those in the
            // popup lists and in ToolClickBegrotingGrid.
            cm_KiesCode        = _client.ToolbarsManager.GeefTool<ButtonTool>("Kies code");
            cm_MaakLangtekst   = _client.ToolbarsManager.GeefTool<StateButtonTool>("Langtekstvenster");
            cm_RijActief       = _client.ToolbarsManager.GeefTool<StateButtonTool>("Regel actief");
            cm_RijAfdrukken    = _client.ToolbarsManager.GeefTool<StateButtonTool>("Regel afdrukken");
            cm_RijATP          = _client.ToolbarsManager.GeefTool<StateButtonTool>("Geen hoeveelheid afdrukken");
            cm_RijAOH          = _client.ToolbarsManager.GeefTool<StateButtonTool>("Geen prijs afdrukken");
            cm_Attentie        = _client.ToolbarsManager.GeefTool<StateButtonTool>("Regel vet afdrukken");
            cm_Onderbouwing    = _client.ToolbarsManager.GeefTool<StateButtonTool>("Onderbouwing afdrukken");
            cm_PostVasttotaal  = _client.ToolbarsManager.GeefTool<ButtonTool>(CMNU_POST_TBV_VAST_TOTAAL);
            cm_RijVastPrijs    = _client.ToolbarsManager.GeefTool<StateButtonTool>("Regel vastprijs");
            cm_RijPaginaEinde  = _client.ToolbarsManager.GeefTool<StateButtonTool>("Pagina-einde");
        }

        /// <summary>
        /// Sets the popup menu's starting state: every item is switched off, then only those that
        /// suit the budget's read-only flag are switched on again.
        /// </summary>
        private void MaakPopupmenu()
        {
            /* alle menu items uitzetten, later worden diegenen die gevuld met functies aanklikbaar gemaakt */
            string[] allTools = new string[]
            {
                    "Selectie knippen",
                    "Selectie kopiëren",
                    "Selectie plakken",
                    "Nieuwe regel eronder",
                    "Regel verwijderen",
                    CMNU_KOP1,
                    CMNU_KOP2,
                    CMNU_KOP3,
                    CMNU_BGRREGEL_NORMAAL,
                    CMNU_BGRREGEL_VOORLOPIG,
                    CMNU_POST_TBV_VAST_TOTAAL,
                    CMNU_COMMENTAAR,
                    CMNU_OSP_PCT,
                    CMNU_OSP_TTOT,
                    CMNU_OSP_ELTTTOT,
                    CMNU_OSP_TTOT_OPS,
                    CMNU_OSP_ETOT_OPS,
                    CMNU_VZP_BTO,
                    CMNU_VZP_NTO,
                    CMNU_VZP_G,
                    CMNU_VZP_S,
                    CMNU_VZP_V,
                    "Regel actief",
                    "Regel afdrukken",
                    "Geen hoeveelheid afdrukken",
                    "Geen prijs afdrukken",
                    "Onderbouwing afdrukken",
                    "Regel vet afdrukken",
                    "Regel vastprijs",
                    "Langtekstvenster",
                    "Kies code",
                    "Kies uurloon",
                    "IBArtikelen"         
            };

            // Everything listed is switched off first, so items left out of the enabled list below
            // stay off.
            _client.ToolbarsManager.ZetMenuoptiesAanUit(allTools, false, false);

            // Copy and the long-text window are the only items kept for read-only budgets.
            List<string> toolsFilterViewEnabled = new List<string>(new string[]
            {
                "Selectie kopiëren",
                "Langtekstvenster"
            });

            // toolsEnabled is the same list object, so the editing tools are added to it. In a
            // read-only budget it holds only the two items above.
            List<string> toolsEnabled = toolsFilterViewEnabled;

            if (!m_BegrotingUi._AlleenLezen)
            {
                toolsEnabled.AddRange(new string[]
                {
                    "Selectie knippen",
                    "Selectie plakken",
                    "Nieuwe regel eronder",
                    "Regel verwijderen",
                    CMNU_KOP1,
                    CMNU_KOP2,
                    CMNU_KOP3,
                    CMNU_BGRREGEL_NORMAAL,
                    CMNU_BGRREGEL_VOORLOPIG,
                    CMNU_POST_TBV_VAST_TOTAAL,
                    CMNU_COMMENTAAR,
                    CMNU_OSP_PCT,
                    CMNU_OSP_TTOT,
                    CMNU_OSP_ELTTTOT,
                    CMNU_OSP_TTOT_OPS,
                    CMNU_OSP_ETOT_OPS,
                    CMNU_VZP_BTO,
                    CMNU_VZP_NTO,
                    CMNU_VZP_G,
                    CMNU_VZP_S,
                    CMNU_VZP_V,
                    "Regel actief",
                    "Regel afdrukken",
                    "Geen hoeveelheid afdrukken",
                    "Geen prijs afdrukken",
                    "Onderbouwing afdrukken",
                    "Regel vet afdrukken",
                    "Regel vastprijs",
                    "Kies code",
                    "Kies uurloon",
                    "IBArtikelen"         
                }
                );
            }

            // Attaches 'Begroting popup menu' as this control's context menu.
            _client.ToolbarsManager.SetContextMenuUltra(this, "Begroting popup menu");
            // The list always holds at least the two read-only items, so this branch is the one
            // taken.
            if (toolsEnabled.Any())
            {
                _client.ToolbarsManager.ZetMenuoptiesAanUit(toolsEnabled, true, true);
                _client.ToolbarsManager.Enabled = true;
            }
            else
            {
                _client.ToolbarsManager.Enabled = false;
            }
        }

        /// <summary>
        /// Enables the line-status tools for the row's type. A cost post gets active, print, bold,
        /// fixed-total post, no quantity and no price. A surcharge post gets the first four of
        /// these, and a comment gets print and bold. An element gets breakdown print, plus fixed
        /// price when the budget applies fixed prices. A row outside the table leaves every flag
        /// false, so all of these are switched off.
        /// </summary>
        public void ZetMenuItemsAanUit(int rijIndex)
        {
            bool isElement     = false;
            bool isKostenpost  = false;
            bool isOpslag      = false;
            bool isComment     = false;

            if (rijIndex >= 0 && _Tabel.AantalRijen() > rijIndex)
            {
                switch (((IBegrotingTabel)_Tabel).GeefOnderbouwingstype(rijIndex))
                {
                case EOnderbouwing.Element:
                    isElement = true;
                    break;
                case EOnderbouwing.Kostenpost:
                    isKostenpost = true;
                    break;
                case EOnderbouwing.Opslagpost:
                    isOpslag = true;
                    break;
                case EOnderbouwing.Commentaar:
                    isComment = true;
                    break;
                }
            }
            cm_RijActief      .SharedProps.Enabled = isKostenpost | isOpslag;
            cm_RijAfdrukken   .SharedProps.Enabled = isKostenpost | isComment | isOpslag;
            cm_Attentie       .SharedProps.Enabled = isKostenpost | isComment | isOpslag;
            cm_RijVastPrijs   .SharedProps.Enabled = m_BegrotingUi._Begroting._VastPrijsToepassen & isElement;
            cm_PostVasttotaal .SharedProps.Enabled = isKostenpost | isOpslag;
            cm_Onderbouwing   .SharedProps.Enabled = isElement;
            cm_RijATP         .SharedProps.Enabled = isKostenpost;
            cm_RijAOH         .SharedProps.Enabled = isKostenpost;

            // The general editing items and the check marks then follow the same row.
            ZetMenuItemsAanUitVanRij(rijIndex);
        }

        /// <summary>
        /// Paste, insert above, insert below and delete follow the read-only flag and receive the
        /// inverse of the filter-view flag. The large group below is set again only when its marker
        /// tool is out of step with whether the table has rows.
        /// </summary>
        private void ZetMenuItemsAanUitVanRij(int rijIndex)
        {
            bool rowsFound = (_Tabel.AantalRijen() > 0);
            bool enabled   = !m_BegrotingUi._AlleenLezen;

            _client.ToolbarsManager.ZetMenuoptieAanUit("Selectie plakken",      enabled, !m_FilterView);
            _client.ToolbarsManager.ZetMenuoptieAanUit("Nieuwe regel eronder",  enabled, !m_FilterView);
            _client.ToolbarsManager.ZetMenuoptieAanUit("Nieuwe regel erboven",  enabled, !m_FilterView);
            _client.ToolbarsManager.ZetMenuoptieAanUit("Regel verwijderen",     enabled, !m_FilterView);

            // The comment tool acts as marker for the whole group. Example: an empty table gives
            // rowsFound false; if the comment tool still resolves as enabled, every listed tool is
            // reset with rowsFound false, otherwise nothing is done.
            if (_client.ToolbarsManager.GeefTool<ButtonTool>(CMNU_COMMENTAAR).EnabledResolved != rowsFound)
            {
                string[] toolNaams;
                // The filter-view list leaves out cut, paste, normal line, comment and the
                // surcharge tools that the other list contains.
                if (m_FilterView)
                {
                    toolNaams = new string[]
                    {
                    CMNU_BGRREGEL_VOORLOPIG,
                    CMNU_POST_TBV_VAST_TOTAAL,
                    CMNU_VZP_BTO,
                    CMNU_VZP_NTO,
                    CMNU_VZP_G,
                    CMNU_VZP_S,
                    CMNU_VZP_V,
                    "Regel actief",
                    "Regel afdrukken",
                    "Geen hoeveelheid afdrukken",
                    "Geen prijs afdrukken",
                    "Onderbouwing afdrukken",
                    "Regel vet afdrukken",
                    "Kies code",
                    "Kies uurloon",
                    "IBArtikelen"         
                    };
                }
                else
                {
                    toolNaams = new string[]
                    {
                    "Selectie knippen",
                    "Selectie plakken",
                    CMNU_BGRREGEL_NORMAAL,
                    CMNU_BGRREGEL_VOORLOPIG,
                    CMNU_POST_TBV_VAST_TOTAAL,
                    CMNU_COMMENTAAR,
                    CMNU_OSP_PCT,
                    CMNU_OSP_TTOT,
                    CMNU_OSP_ELTTTOT,
                    CMNU_OSP_TTOT_OPS,
                    CMNU_OSP_ETOT_OPS,
                    CMNU_VZP_BTO,
                    CMNU_VZP_NTO,
                    CMNU_VZP_G,
                    CMNU_VZP_S,
                    CMNU_VZP_V,
                    "Regel actief",
                    "Regel afdrukken",
                    "Geen hoeveelheid afdrukken",
                    "Geen prijs afdrukken",
                    "Onderbouwing afdrukken",
                    "Regel vet afdrukken",
                    "Kies code",
                    "Kies uurloon",
                    "IBArtikelen"         
                    };
                }
                _client.ToolbarsManager.ZetMenuoptiesAanUit(toolNaams, enabled, rowsFound);
            }

            // Heading buttons and check marks are set for the row before copy and long text are
            // brought in line with rowsFound.
            ZetMenuitemsAanUitChecked(enabled, rijIndex);

            // Copy and long text are always passed true for the enabled argument; only their row
            // dependency is refreshed, and only when it differs.
            if (_client.ToolbarsManager.Tools["Selectie kopiëren"].EnabledResolved != rowsFound)
            {
                _client.ToolbarsManager.ZetMenuoptieAanUit("Selectie kopiëren", true, rowsFound);
            }
            if (_client.ToolbarsManager.Tools["Langtekstvenster"].EnabledResolved != rowsFound)
            {
                _client.ToolbarsManager.ZetMenuoptieAanUit("Langtekstvenster", true, rowsFound);
            }
        }

        /// <summary>
        /// Sets the heading-level buttons and the check marks for a row. With wijzigbaar false,
        /// every heading button is switched off. Otherwise a button is on only for a level in the
        /// element path of the row's structure entry. Check marks come from the line's status flags
        /// after the line is loaded.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "OK")]
        internal void ZetMenuitemsAanUitChecked(bool wijzigbaar, int rijIndex)
        {
            // Converts the grid row to a structure index, which is checked against the structure
            // count before use.
            int stuIndex = ((IBegrotingTabel)_Tabel).StuIndex(rijIndex);

            IStructuur struc = _Structuur;

            // The empty row of an estimate without lines has no structure entry.
            if (struc != null && stuIndex < struc._Aantal)
            {
                // A read-only call gets an empty level list, so no heading button matches.
                IList<int> levelsInPath;
                if (!wijzigbaar)
                    levelsInPath = new List<int>();
                else
                    levelsInPath = struc.ElementNiveaus(stuIndex);

                // Example: a path holding levels 1 and 2 switches ButtonKop1 and ButtonKop2 on and
                // every other found button off. Keys the toolbar lacks are skipped.
                for (int lvl = 1; lvl <= c_MaxKopNiveau; lvl++)
                {
                    string btnNaam = CMNU_KOP + lvl.ToString();
                    ButtonTool btn = _client.ToolbarsManager.GeefTool<ButtonTool>(btnNaam);
                    if (btn != null)
                    {
                        bool isLevel = wijzigbaar && levelsInPath.Contains(lvl);
                        btn.ZetMenuoptieAanUit(isLevel, isLevel);
                    }
                }

                // The line is loaded into the structure entry first, because _Regel is read from
                // that entry next.
                struc.LeesBegrotingsRegel(stuIndex);

                IBegrotingsRegel regel = struc[stuIndex]._Regel;

                if (regel != null)
                {
                    // The active toggle is checked when the line is not active.
                    cm_RijActief.InitializeChecked(!regel._Actief);
                    cm_RijAfdrukken.InitializeChecked(regel.HeeftStatus(ERegelStatus.NIET_AFDRUKKEN));
                    cm_Attentie.InitializeChecked(regel.HeeftStatus(ERegelStatus.ATTENTIE));
                    cm_Onderbouwing.InitializeChecked(regel.HeeftStatus(ERegelStatus.OnderbAfdruk));
                    cm_RijAOH.InitializeChecked(regel.HeeftStatus(ERegelStatus.AntwoordOpHoeveelheid));
                    cm_RijATP.InitializeChecked(regel.HeeftStatus(ERegelStatus.AntwoordOpTekstPost));
                    cm_RijVastPrijs.InitializeChecked(regel.HeeftStatus(ERegelStatus.Vastprijs));
                    cm_RijPaginaEinde.InitializeChecked(regel._NieuwePagina);
                }
            }
        }

        /// <summary>
        /// Lists the tools of the budget popup menu as ToolBase items.
        /// </summary>
        public IEnumerable<ToolBase> GeefContextmenuItems()
        {
            return _client.ToolbarsManager.GeefTool<PopupMenuTool>("Begroting popup menu").Tools.Cast<ToolBase>().Select(tool => tool);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        private void cm_BwrSlcKnippen_Click(object sender, EventArgs e)
        {
            MeldingLoggen(nameof(cm_BwrSlcKnippen_Click));

            // Forwards to the owner's cut handler and does nothing without an owner. Copy and
            // paste below follow the same pattern.
            m_TradRefChild?.CmBwrSlcKnippenClick(sender);
        }

        /// <summary>
        /// Kopieert de geselecteerde regels.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1")]
        private void cm_BwrSlcKopieren_Click(object sender, EventArgs e)
        {
            MeldingLoggen(nameof(cm_BwrSlcKopieren_Click));

            m_TradRefChild?.CmBwrSlcKopierenClick(sender);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1")]
        private void cm_BwrSlcPlakken_Click(object sender, EventArgs e)
        {
            MeldingLoggen(nameof(cm_BwrSlcPlakken_Click));

            m_TradRefChild?.CmBwrSlcPlakkenClick(sender);
        }

        /// <summary>
        /// Passes the clicked tool as sender to the budget control's bold-print handler.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0")]
        private void cm_Attentie_Click(object sender, ToolClickEventArgs e)
        {
            MeldingLoggen(nameof(cm_Attentie_Click));

            m_TucBegroting.cm_BgrClcGrdAttentie_Click(e.Tool, e);
        }

        /// <summary>
        /// Converts the active row to an element through the budget child window; other owner types
        /// are ignored. Any exception is logged and shown for the menu sender.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Code is carried over from legacy implementation")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0")]
        private void cm_Element_Click(Object sender, EventArgs e)
        {
            try
            {
                MeldingLoggen(nameof(cm_Element_Click));

                if (m_TradRefChild is BTradBegrChild)
                {
                    ((BTradBegrChild)m_TradRefChild).OmzettenRijsoort(EOnderbouwing.Element);
                }
            }
            catch (Exception exception)
            {
                _logger.LogExceptionWithMessage(exception);
                _client.ToonMenuExceptionMelding(sender, exception);
            }
        }

        /// <summary>
        /// Same pattern as the element handler, converting to a cost post.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Code is carried over from legacy implementation")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0")]
        private void cm_Kostenpost_Click(Object sender, EventArgs e)
        {
            try
            {
                MeldingLoggen(nameof(cm_Kostenpost_Click));

                if (m_TradRefChild is BTradBegrChild)
                {
                    ((BTradBegrChild)m_TradRefChild).OmzettenRijsoort(EOnderbouwing.Kostenpost);
                }
            }
            catch (Exception exception)
            {
                _logger.LogExceptionWithMessage(exception);
                _client.ToonMenuExceptionMelding(sender, exception);
            }
        }

        /// <summary>
        /// Forwards to the budget child's changeable-column handler. The cast throws when the owner
        /// is of another type, and the catch then logs and shows the exception.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Code is carried over from legacy implementation")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0")]
        private void cm_KolomWijzigbaar_Click(object sender, EventArgs e)
        {
            try
            {
                MeldingLoggen(nameof(cm_KolomWijzigbaar_Click));

                ((BTradBegrChild)m_TradRefChild).CmBgrKolomwijzigbaarClick(sender);
            }
            catch (Exception exception)
            {
                _logger.LogExceptionWithMessage(exception);
                _client.ToonMenuExceptionMelding(sender, exception);
            }

        }

        /// <summary>
        /// Maps the clicked surcharge tool to its control code and writes it to the active line.
        /// Example: ButtonOspPct writes '^'. Any other key leaves the code null, so nothing is
        /// written.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1")]
        private void cm_Opslagpost_Click(object sender, ToolClickEventArgs e)
        {
            MeldingLoggen(nameof(cm_Opslagpost_Click));

            string opslagCode = null;
            switch (e.Tool.Key)
            {
                case CMNU_OSP_PCT:
                    opslagCode = "^";
                    break;
                case CMNU_OSP_TTOT:
                    opslagCode = ">";
                    break;
                case CMNU_OSP_ELTTTOT:
                    opslagCode = "=";
                    break;
                case CMNU_OSP_TTOT_OPS:
                    opslagCode = "%";
                    break;
                case CMNU_OSP_ETOT_OPS:
                    opslagCode = "@";
                    break;
            }

            if (opslagCode != null)
            {
                WijzigBegrotingsregel(BBegrotingsRegel.EGegeven.Stuurcode, opslagCode);
            }
        }

        /// <summary>
        /// Same mapping for collection posts. Example: ButtonVzpG writes 'G'.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1")]
        private void cm_Verzamelpost_Click(object sender, ToolClickEventArgs e)
        {
            MeldingLoggen(nameof(cm_Verzamelpost_Click));

            string verzpCode = null;
            switch (e.Tool.Key)
            {
                case CMNU_VZP_BTO:
                    verzpCode = "A";
                    break;
                case CMNU_VZP_NTO:
                    verzpCode = "M";
                    break;
                case CMNU_VZP_G:
                    verzpCode = "G";
                    break;
                case CMNU_VZP_S:
                    verzpCode = "S";
                    break;
                case CMNU_VZP_V:
                    verzpCode = "V";
                    break;
            }

            if (verzpCode != null)
            {
                WijzigBegrotingsregel(BBegrotingsRegel.EGegeven.Stuurcode, verzpCode);
            }
        }

        /// <summary>
        /// Uses the part of the key after 'ButtonKop' as the control code, so ButtonKop3 writes
        /// '3'. The bare prefix gives an empty suffix and writes nothing.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0")]
        private void cm_Koppen_Click(object sender, ToolClickEventArgs e)
        {
            MeldingLoggen(nameof(cm_Koppen_Click));

            string toolKey = e.Tool.Key;
            if (toolKey.StartsWith(CMNU_KOP))
            {
                string stuurCode = toolKey.Substring(CMNU_KOP.Length);
                if (!String.IsNullOrEmpty(stuurCode))
                {
                    WijzigBegrotingsregel(BBegrotingsRegel.EGegeven.Stuurcode, stuurCode);
                }
            }
        }

        /// <summary>
        /// Marks the active line as the post used for the fixed total, for cost posts only.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1")]
        private void cm_PostVasttotaal_Click(object sender, EventArgs e)
        {
            MeldingLoggen(nameof(cm_PostVasttotaal_Click));

            int rowIndex = BGetActiveRowIndex();

            IBegrotingsRegel regel = m_TucBegroting.GeefBegrotingTabel().GeefBegrotingsRegel(rowIndex);

            if (regel != null && regel is BKostenpost)
            {
                // When the budget returns a BWijzigVttId, the command gets the current view. A
                // message is shown when the earlier post index was above zero, and everything
                // except the tree is refreshed.
                if (m_BegrotingUi._Begroting.WijzigVttId(regel._Id) is BBegroting.BWijzigVttId opdracht)
                    {
                        opdracht.SetView(m_TucBegroting.GeefHuidigeContext());

                        if (opdracht._VttIndexOud > 0)
                            m_TradRefChild.ToonMeldingStr(ProjectResources.TRD1617);
                        
                        m_TradRefChild.Verversen(ETeVerversen.AllesBehalveTreeView);
                    }
            }
        }

        /// <summary>
        /// Zet de defy op 'Voorlopige begroting post'
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1")]
        private void cm_VoorlopigeBegrotingsregel_Click(object sender, EventArgs e)
        {
            MeldingLoggen(nameof(cm_VoorlopigeBegrotingsregel_Click));

            // '?' marks the line as provisional. The normal-line handler below writes an empty
            // control code instead.
            WijzigBegrotingsregel(BBegrotingsRegel.EGegeven.Stuurcode, "?");
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1")]
        private void cm_NormaleBegrotingsregel_Click(object sender, EventArgs e)
        {
            MeldingLoggen(nameof(cm_NormaleBegrotingsregel_Click));

            WijzigBegrotingsregel(BBegrotingsRegel.EGegeven.Stuurcode, string.Empty);
        }

        /// <summary>
        /// Converts the active row to a comment only when the table has rows and the owner is a
        /// budget child.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1")]
        private void cm_Commentaar_Click(object sender, EventArgs e)
        {
            MeldingLoggen(nameof(cm_Commentaar_Click));

            if (_Tabel.AantalRijen() > 0)
            {
                if (m_TradRefChild is BTradBegrChild)
                {
                    ((BTradBegrChild)m_TradRefChild).OmzettenRijsoort(EOnderbouwing.Commentaar);
                }
            }
        }

        /// <summary>
        /// Shows or hides the long-text pane to match the toggle. Only when the toggle is checked
        /// and the table has rows does the dialog get this grid, the budget table, the active row
        /// and the read-only flag before it is shown.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes"), SuppressMessage("Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1")]
        internal void cm_MaakLangtekst_Click(object sender, EventArgs e)
        {
            MeldingLoggen(nameof(cm_MaakLangtekst_Click));

            m_TradRefChild.ZetPaneAanUit("Langtekst", cm_MaakLangtekst.Checked);
            m_TradRefChild.LangtekstVensterVisible = cm_MaakLangtekst.Checked;

            if (cm_MaakLangtekst.Checked && _Tabel.AantalRijen() != 0)
            {
                m_TradRefChild._LangtekstDlg._Grid = this;
                m_TradRefChild._LangtekstDlg._Tabel = m_TucBegroting.GeefBegrotingTabel();
                m_TradRefChild._LangtekstDlg._GridRij = BGetActiveRowIndex();
                m_TradRefChild._LangtekstDlg._AlleenLezen = m_BegrotingUi.AlleenLezen();
                m_TradRefChild._LangtekstDlg.Toon();
                m_TradRefChild._LangtekstDlg.Show();
            }
        }
        /// <summary>
        /// Keeps the toggle in step when the long-text dialog is closed.
        /// </summary>
        private void M_LangtekstDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (cm_MaakLangtekst.Checked)
                cm_MaakLangtekst.Checked = false;
        }

        /// <summary>
        /// Opens a picker for the active cell's code. The control-code column gets the fixed
        /// control-code list, the currency column goes to KiesValuta, and other columns get a
        /// picker over a file named in the CodeLinks settings. Returns early without an owner,
        /// without an active row or when the table is not an IFCTabel; any exception is logged and
        /// shown.
        /// </summary>
        internal void CmKiesCodeClick(Object sender)
        {
            MeldingLoggen("cm_KiesCode_Click");

            // Each entry is a code, a tab and its description. Entries without a tab are group
            // headings.
            string[] GetStuurcodes() => new string[] 
                {
                    ProjectResources.TRK_ELEMENTEN,
                    $"*\t{ProjectResources.TRHoofdstuk}",
                    $"#\t{ProjectResources.TRSubhoofdstuk}",
                    $"+\t{ProjectResources.TRParagraaf}",
                    ProjectResources.TRK_KOSTENPOSTEN,
                    $"?\t{ProjectResources.TRNaderInTeVullen}",
                    $"A\tABCDEFHIJKLPWXYZ {ProjectResources.TRBuitenDeDirecteKosten}",
                    $"G\tGMNOQRSTUV {ProjectResources.TRInDeDirecteKosten}",
                    $"S\t{ProjectResources.TRStelposten}",
                    $"V\t{ProjectResources.TRVerrekenbarePosten}",
                    $"G\t{ProjectResources.TRGeschattePosten}",
                    $"$\t{ProjectResources.TRA015035}",
                    $",\t{ProjectResources.TRA015036}",
                    $".\t{ProjectResources.TRA015037}",
                    $"-\t{ProjectResources.TRA015038}",
                    ProjectResources.TRK_OPSLAGPOSTEN,
                    $"=\t{ProjectResources.TRStkSubElt}",
                    $"^\t{ProjectResources.TRA015039}",
                    $">\t{ProjectResources.TRA015040}",
                    $"%\t{ProjectResources.TRA015041}",
                    $"@\t{ProjectResources.TRA015042}",
                    ProjectResources.TRK_COMMENTAAR,
                    $"\"\t{ProjectResources.TRCommentaar}"
                };

            // Maps a code column to the settings key of its code file; other columns give an empty
            // key.
            string GetCodeColumnType(BBegrotingsRegel.EGegeven gegeven)
            {
                switch (gegeven)
                {
                    case BBegrotingsRegel.EGegeven.AltCde:
                        return "altcde";
                    case BBegrotingsRegel.EGegeven.CclCde:
                        return "cclcde";
                    case BBegrotingsRegel.EGegeven.BSTCde:
                        return "bstcde";
                    case BBegrotingsRegel.EGegeven.EAPCde:
                        return "eanartcde";
                    case BBegrotingsRegel.EGegeven.BwcArb:
                        return "bwcarb";
                    case BBegrotingsRegel.EGegeven.BwcMta:
                        return "bwcmta";
                    case BBegrotingsRegel.EGegeven.BwcMte:
                        return "bwcmte";
                    case BBegrotingsRegel.EGegeven.BwcOda:
                        return "bwcoda";
                    case BBegrotingsRegel.EGegeven.PlnCde:
                        return "plncde";
                    case BBegrotingsRegel.EGegeven.LocCde:
                        return "loccde";
                    default:
                        return string.Empty;
                }
            } 

            try
            {
                if (m_TradRefChild == null) return;

                int rijIndex = BGetActiveRowIndex();
                if (rijIndex == -1) return;

                if (!(_Tabel is IFCTabel tabel)) return;

                int activeColumnIndex = BGetActiveColumnIndex();
                string oudeWaarde = BGetText(activeColumnIndex, rijIndex);

                // The layout column's table number is the field the cell shows.
                var opmaakKolom = _Opmaak.GeefKolom(activeColumnIndex);
                var regelEnum = (BBegrotingsRegel.EGegeven)opmaakKolom._TabelKolomNr;


                if (regelEnum == BBegrotingsRegel.EGegeven.Stuurcode)
                {
                    string[] zoekData = GetStuurcodes();
                    using (var ctl = new TalviNix.UI.Brink.BStuurcodeDlg(oudeWaarde, zoekData))
                    {
                        if (ctl.ShowDialog(this) == DialogResult.OK)
                        {
                            // The row is drawn as inactive while the field changes and as active
                            // after the refresh, so that it repaints.
                            ToonAktieveRijKleur(-1);

                            //maak exceptie voor valutaregel
                            if (ctl._ZoekCode == "$")
                            {
                                // With '$' chosen and a fixed-total post already set, the message
                                // from the fixed-total menu item is shown; the code is written
                                // either way.
                                if (m_BegrotingUi._Begroting._VttId > 0)
                                    m_TradRefChild.ToonMeldingStr(ProjectResources.TRD1617);
                            }

                            tabel.VeldString((int) regelEnum, rijIndex, ctl._ZoekCode);

                            // A full refresh follows the write.
                            m_TradRefChild.Verversen(ETeVerversen.Alles);

                            ToonAktieveRijKleur(rijIndex);
                        }
                    }
                }
                else if(regelEnum == BBegrotingsRegel.EGegeven.Valuta)
                {
                    KiesValuta(rijIndex);
                }
                else
                {
                    var codeHeader = GetCodeColumnType(regelEnum);

                    // 'geen' is the fallback when the key names no file; the user is then told, by
                    // column name, that there is nothing to pick from.
                    string fileName = _lanraVan.CodeLinks.GetValue<string>(codeHeader, "geen");

                    if (fileName == "geen")
                    {
                        string bericht = String.Format(ProjectResources.TRA015019991123, opmaakKolom._Naam);
                        m_TradRefChild.ToonMeldingStr(bericht);
                    }
                    else
                    {
                        using (var dlg = new TradCodePickerDlg(oudeWaarde, fileName, opmaakKolom._Naam))
                        {
                            if (dlg.ShowDialog(this) == DialogResult.OK)
                            {
                                // The dialog states whether the code, the description or both are
                                // copied, and each is written separately.
                                if (dlg.CopyCode)
                                    tabel.VeldString((int)regelEnum, rijIndex, dlg.GeselecteerdeCode);

                                if (dlg.CopyOmschrijving)
                                    tabel.VeldString((int)BBegrotingsRegel.EGegeven.Omschrijving, rijIndex, dlg.GeselecteerdeOmschrijving);

                                m_TradRefChild.Verversen(ETeVerversen.Alles);
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                _logger.LogExceptionWithMessage(exception);
                _client.ToonMenuExceptionMelding(sender, exception);
            }
        }

        /// <summary>
        /// The line toggles that follow log the click and pass it to the budget control unchanged.
        /// </summary>
        [SuppressMessage("Reliability", "CA2000:DisposeObjectsBeforeLosingScope"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1") ]
        private void cm_RijActief_Click(object sender, EventArgs e)
        {
            MeldingLoggen(nameof(cm_RijActief_Click));

            m_TucBegroting.cm_RijActief_Click(sender, e);
        }

        [SuppressMessage("Reliability", "CA2000:DisposeObjectsBeforeLosingScope"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1") ]
        private void cm_RijAfdrukken_Click(object sender, EventArgs e)
        {
            MeldingLoggen(nameof(cm_RijAfdrukken_Click));

            m_TucBegroting.cm_RijAfdrukken_Click(sender, e);
        }

        [SuppressMessage("Reliability", "CA2000:DisposeObjectsBeforeLosingScope"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1")]
        private void cm_RijATP_Click(object sender, EventArgs e)
        {
            MeldingLoggen(nameof(cm_RijATP_Click));

            m_TucBegroting.cm_RijATP_Click(sender, e);
        }

        [SuppressMessage("Reliability", "CA2000:DisposeObjectsBeforeLosingScope"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1")]
        private void cm_RijAOH_Click(object sender, EventArgs e)
        {
            MeldingLoggen(nameof(cm_RijAOH_Click));

            m_TucBegroting.cm_RijAOH_Click(sender, e);
        }

        /// <summary>
        /// Sets the breakdown-print status of the active row through the budget control.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0"), SuppressMessage("Reliability", "CA2000:DisposeObjectsBeforeLosingScope"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1")]
        internal void cm_Onderbouwing_Click(object sender, EventArgs e)
        {
            MeldingLoggen(nameof(cm_Onderbouwing_Click));

            m_TradRefChild._UcBegroting.SetRegelStatus(null, BGetActiveRowIndex(), -1, true);
        }

        /// <summary>
        /// Toggles the page break of the active line. The row colour is reset before and restored
        /// after, so the changed row repaints.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Code is carried over from legacy implementation")]
        [SuppressMessage("Reliability", "CA2000:DisposeObjectsBeforeLosingScope"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1")]
        private void cm_Paginaeinde_Click(object sender, EventArgs e)
        {
            try
            {
                MeldingLoggen(nameof(cm_Paginaeinde_Click));

                int rijIndex = BGetActiveRowIndex();
                ToonAktieveRijKleur(-1); //voor redraw regel naar niet-actieve kleur terugzetten

                m_TucBegroting.cm_BgrClcGrdPaginaeinde_Click(sender, e);

                ToonAktieveRijKleur(rijIndex); //voor redraw de actieve kleur weer tonen
            }
            catch (Exception exception)
            {
                _logger.LogExceptionWithMessage(exception);
                _client.ToonMenuExceptionMelding(sender, exception);
            }
        }

        /// <summary>
        /// Asks for confirmation, then removes every page break through the budget. When the budget
        /// returns a command, it gets the view and the active row number before the changed rows
        /// are redrawn.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Code is carried over from legacy implementation")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1")]
        private void cm_PaginaeindesVerwijderen_Click(object sender, EventArgs e)
        {
            try
            {
                MeldingLoggen(nameof(cm_PaginaeindesVerwijderen_Click));

                if (m_TucBegroting != null)
                {
                    string caption = ProjectResources.TRA015043;
                    string text = ProjectResources.TRA015044;
                    const MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                    const MessageBoxIcon symbol = MessageBoxIcon.Warning;

                    DialogResult result = MessageBox.Show(caption, text, buttons, symbol);

                    if (result == DialogResult.Yes)
                    {
                        int rijIndex = BGetActiveRowIndex();
                        ToonAktieveRijKleur(-1); /* voor redraw regel naar niet-actieve kleur terugzetten   */

                        var opdracht = m_BegrotingUi._Begroting.VerwijderNieuwePagina();
                        if (opdracht != null)
                        {
                            opdracht.SetView(m_TucBegroting.GeefHuidigeContext());
                            opdracht._RegelNummer = rijIndex;
                            TekenGewijzigdeRijen();
                        }

                        ToonAktieveRijKleur(rijIndex); /* voor redraw de actieve kleur weer tonen             */
                    }
                }
            }
            catch (Exception exception)
            {
                _logger.LogExceptionWithMessage(exception);
                _client.ToonMenuExceptionMelding(sender, exception);
            }
        }

        /// <summary>
        /// Picks an hourly wage for the active line. Only cost and surcharge posts qualify; other
        /// lines get a message. The dialog opens on the line's current wage code and the budget's
        /// base currency.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1"), SuppressMessage("Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
        internal void CmKiesUurloonClick(object sender)
        {
            MeldingLoggen("cm_KiesUurloon_Click");
            if (_Tabel.AantalRijen() > 0)
            {
                int activeRow = m_TradRefChild.GeefActieveBegrotingsRegel();
                if (activeRow != -1)
                {
                    IBegrotingsRegel r = m_BegrotingUi._Begroting.GeefBegrotingsRegel(activeRow);
                    if (r._OnderbouwingType == EOnderbouwing.Kostenpost || r._OnderbouwingType == EOnderbouwing.Opslagpost)
                    {
                        string ulc = r.GeefString(BBegrotingsRegel.EGegeven.Uurloon_Code, true);
                        using (var ctl = new BKiesUurloonDlg(m_BegrotingUi.GeefUurloonBVzl(), ulc, m_BegrotingUi._Begroting._BasisValuta))
                        {
                            if (ctl.ShowDialog(this) == DialogResult.OK && ctl._BUurloonB != null)
                            {
                                int rij = BGetActiveRowIndex();
                                // UmcMiddelVraag must allow the change for the grid row; a refusal
                                // leaves the line unchanged.
                                if (m_TucBegroting.UmcMiddelVraag(this, rij, -1))
                                {
                                    SetVeldWaarde(rij, (int)BBegrotingsRegel.EGegeven.Uurloon_Code, ctl._BUurloonB._UlnCde);
                                    m_TucBegroting.Verversen(ETeVerversen.Grid);
                                }
                            }
                        }
                    }
                    else
                    {
                        _client.ToonMelding(ProjectResources.TRU0001);
                    }
                }
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0"), SuppressMessage("Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
        private void BeforeToolDropdownBegrotingGrid(Object sender, BeforeToolDropdownEventArgs e)
        {
        }

        /// <summary>
        /// Toolbar and menu clicks both arrive here, so the tool's owner chain is climbed to its
        /// top menu, and only tools under 'Begroting popup menu' are handled. Each key is
        /// dispatched to its handler. Any exception is logged and shown.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Code is carried over from legacy implementation")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1")]
        internal void ToolClickBegrotingGrid(Object sender, ToolClickEventArgs e)
        {
            try
            {
                //Omdat we dezelfde events van de toolbar via de grid laten verlopen moeten we hier alleen op de menu tools filteren
                if (e.Tool.Key != null)
                {
                    bool ownerIsPopUpMenu = e.Tool.OwnerIsMenu;
                    if (ownerIsPopUpMenu)
                    {
                        ToolBase rootTool = e.Tool.Owner;

                        // Nested submenus: climbing stops at the first tool whose owner is not a
                        // menu.
                        while (rootTool.OwnerIsMenu)
                        {
                            rootTool = rootTool.Owner;
                        }
                        if (rootTool.Key != "Begroting popup menu")
                        {
                            ownerIsPopUpMenu = false;
                        }
                    }
                    if (ownerIsPopUpMenu)
                    {
                        MeldingLoggen("m_ToolbarsManager_ToolClick " + e.Tool.Key);
                        switch (e.Tool.Key)
                        {
                            case "Selectie knippen":
                                cm_BwrSlcKnippen_Click(sender, e);
                                break;
                            case "Selectie kopiëren":
                                cm_BwrSlcKopieren_Click(sender, e);
                                break;
                            case "Selectie plakken":
                                cm_BwrSlcPlakken_Click(sender, e);
                                break;
                            case "Nieuwe regel eronder":
                                m_TradRefChild.CmBwrRglNieuweronderClick(sender);
                                break;
                            case "Nieuwe regel erboven":
                                m_TradRefChild.CmBwrRglNieuwervoorClick(sender);
                                break;
                            case "Regel verwijderen":
                                m_TradRefChild.CmBwrRglVerwijderClick(sender);
                                break;
                            case CMNU_KOP1:
                            case CMNU_KOP2:
                            case CMNU_KOP3:
                                cm_Koppen_Click(sender, e);
                                break;
                            case CMNU_BGRREGEL_NORMAAL:
                                cm_NormaleBegrotingsregel_Click(sender, e);
                                break;
                            case CMNU_BGRREGEL_VOORLOPIG:
                                cm_VoorlopigeBegrotingsregel_Click(sender, e);
                                break;
                            case CMNU_POST_TBV_VAST_TOTAAL:
                                cm_PostVasttotaal_Click(sender, e);
                                break;
                            case CMNU_COMMENTAAR:
                                cm_Commentaar_Click(sender, e);
                                break;
                            case CMNU_OSP_PCT:
                            case CMNU_OSP_TTOT:
                            case CMNU_OSP_ELTTTOT:
                            case CMNU_OSP_TTOT_OPS:
                            case CMNU_OSP_ETOT_OPS:
                                cm_Opslagpost_Click(sender, e);
                                break;
                            case CMNU_VZP_G:
                            case CMNU_VZP_S:
                            case CMNU_VZP_V:
                            case CMNU_VZP_BTO:
                            case CMNU_VZP_NTO:
                                cm_Verzamelpost_Click(sender, e);
                                break;
                            case "Regel actief":
                                cm_RijActief_Click(sender, e);
                                break;
                            case "Regel afdrukken":
                                cm_RijAfdrukken_Click(sender, e);
                                break;
                            case "Geen hoeveelheid afdrukken":
                                cm_RijATP_Click(sender, e);
                                break;
                            case "Geen prijs afdrukken":
                                cm_RijAOH_Click(sender, e);
                                break;
                            case "Onderbouwing afdrukken":
                                cm_Onderbouwing_Click(sender, e);
                                break;
                            case "Regel vet afdrukken":
                                cm_Attentie_Click(sender, e);
                                break;
                            case "Regel vastprijs":
                                cm_RijActief_Click(sender, e);
                                break;
                            case "Langtekstvenster":
                                cm_MaakLangtekst_Click(sender, e);
                                break;
                            case "Kies code":
                                CmKiesCodeClick(sender);
                                break;
                            case "Kies uurloon":
                                CmKiesUurloonClick(sender);
                                break;
                            case "IBArtikelen":
                                m_TradRefChild?.ZoekIBArtikelClicked();
                                break;
                            default:
                                // Covers heading levels without their own case, for example
                                // ButtonKop7.
                                if (e.Tool.Key.StartsWith(CMNU_KOP, StringComparison.Ordinal))
                                {
                                    cm_Koppen_Click(sender, e);
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                _logger.LogExceptionWithMessage(exception);
                _client.ToonMenuExceptionMelding(sender, exception);
            }
        }

        /// <summary>
        /// Deze methode activeert de nodige events voor het in beeld brengen van
        /// de correcte werkgrid (similair met Tasweergave);
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1")]
        protected override void BGridGotFocus()
        {
            // On focus the enter actions run, the budget control does its grid enter actions, and
            // the tools below are made visible.
            OnEnterActies();

            m_TucBegroting.KlassiekGrid_EnterActies();

            // The quantity, price, bold, breakdown, fixed-total and fixed-price tools are made
            // visible each time this grid gets focus.
            cm_RijATP.SharedProps.Visible          = true;
            cm_RijAOH.SharedProps.Visible          = true;
            cm_Attentie.SharedProps.Visible        = true;
            cm_Onderbouwing.SharedProps.Visible    = true;
            cm_PostVasttotaal.SharedProps.Visible  = true;
            cm_RijVastPrijs.SharedProps.Visible    = true;
        }

        protected override void BGridLostFocus()
        {
            // Registers this grid with the focus control when it loses focus.
            _focusControle.BgrControlRegistreren(this);
        }

        protected override IBegrotingsRegel GeefBegrotingsRegel(int rijNr)
        {
            // Lines come from the shown table, which may be a filtered one.
            return m_BgrTabel.GeefBegrotingsRegel(rijNr);
        }

        /// <summary>
        /// Geeft het niveau van de BegrotingRegel weer.
        /// </summary>
        /// <param name="rijNr">Het rijnr.</param>
        /// <param name="kol">De kol.</param>
        /// <returns></returns>
        public override int GeefNiveau(int rijNr, int kol)
        {
            // The grid row is converted with the shown table's structure index, then the level is
            // read from the budget UI's structure.
            int stuIndex = m_BgrTabel.StuIndex(rijNr);
            return m_BegrotingUi._Structuur.GeefNiveau(stuIndex);
        }

        /// <summary>
        /// Makes the code-mode or amount-mode wage combo from the budget's hourly-wage list; the
        /// cast requires that list to be a BUurloonBVzl.
        /// </summary>
        private void MaakUurloonCellType(int decimalen,
                                         int breed,
                                         EFaktorMode mode)
        {
            BUurloonBVzl bzl = (BUurloonBVzl)m_BegrotingUi._Begroting._REl._Uln;

            if (mode == EFaktorMode.Kode)
            {
                m_UurloonKodeCellType = new BFaktorComboBoxCellType(bzl, mode, breed);
                m_UurloonKodeCellType._Decimalen = decimalen;
            }
            else
            {
                m_UurloonGetalCellType = new BFaktorComboBoxCellType(bzl, mode, breed);
                m_UurloonGetalCellType._Decimalen = decimalen;
            }
        }

        private void MaakUurnormtypeCellType()
        {
            // Made once, with the five fixed hour-norm-type texts.
            if (m_UurnormtypeCellType == null)
            {
                m_UurnormtypeCellType = new BComboBoxCellType();

                m_UurnormtypeCellType.Items = new string[] 
                {
                    BMiddel.GeefUurnormtypeTekst(EUurnrmtpe.Uneto_Vrij),
                    BMiddel.GeefUurnormtypeTekst(EUurnrmtpe.Uneto_BB),
                    BMiddel.GeefUurnormtypeTekst(EUurnrmtpe.Uneto_BL),
                    BMiddel.GeefUurnormtypeTekst(EUurnrmtpe.Uneto_NE),
                    BMiddel.GeefUurnormtypeTekst(EUurnrmtpe.Uneto_NR),
                };
            }
        }

        /// <summary>
        /// Sets a combo cell type on an hourly-wage or hour-norm-type cell. Returns false for a
        /// read-only budget, for negative indices and whenever no wage combo is set. Hour-norm-type
        /// cells of cost posts get their combo but still return false.
        /// </summary>
        private bool MaakComboBox(int kol,
                                  int rij)
        {
            bool isCombo = false;

            if (m_BegrotingUi.AlleenLezen())
                return false;

            if (kol >= 0 && rij >= 0)
            {
                BOpmaakKolom opmKol = _Opmaak.GeefKolom(kol);

                if (_IsUurloonKolom != EUurloonRelatie.Geen)
                {
                    int      breed = opmKol._Breedte;
                    int      decimalen = 2; 
                    double   faktor = 0;

                    // Wage combos apply to cost posts and to surcharge posts that are normal or
                    // subtotal surcharges.
                    if (m_BgrTabel.GeefOnderbouwingstype(rij) == EOnderbouwing.Kostenpost || 
                        (m_BgrTabel.GeefOnderbouwingstype(rij) == EOnderbouwing.Opslagpost &&
                          (((BOpslagpost)m_BgrTabel.GeefBegrotingsRegel(rij))._IsNormaleOpslag ||
                          ((BOpslagpost)m_BgrTabel.GeefBegrotingsRegel(rij))._IsSubtotaalOpslag)))
                    {
                        EFaktorMode mode = EFaktorMode.Kode;

                        if (_IsUurloonKolom == EUurloonRelatie.Code)
                        {
                            // Code column: decimals come from the column named by the wage
                            // resource when present, and the factor from the wage amount field.
                            BOpmaakKolom faktorKol = _Opmaak.GeefKolom(ProjectResources.TRUurloon);
                            if (faktorKol != null)
                                decimalen = faktorKol.AantalDecimalen();

                            faktor = _Tabel.VeldDouble((int)BBegrotingsRegel.EGegeven.Uurloon_Bedrag, rij, out bool _);

                            if (m_UurloonKodeCellType == null)
                            {
                                MaakUurloonCellType(decimalen, breed, mode);
                            }

                            BSetCellType(kol, rij, m_UurloonKodeCellType);

                        }
                        else
                        {
                            // Amount column: the factor is the cell value when it is a double,
                            // otherwise it stays 0.
                            object val = BGetValue(kol, rij);
                            if (val is double d)
                                faktor = d;

                            decimalen = BGetTypeNumberDecPlaces(kol, rij);
                            mode = EFaktorMode.Getal;

                            if (m_UurloonGetalCellType == null)
                            {
                                MaakUurloonCellType(decimalen, breed, mode);
                            }

                            BSetCellType(kol, rij, m_UurloonGetalCellType);

                        }

                        BFaktorComboBoxCellType ct;

                        if (_IsUurloonKolom == EUurloonRelatie.Code)
                        {
                            ct = m_UurloonKodeCellType;
                        }
                        else
                        {
                            ct = m_UurloonGetalCellType;
                        }

                        // List width is -1 for columns wider than 64 and 0 otherwise. It is set on
                        // every use because the cell type is shared.
                        if (breed > 64)
                            ct.ListWidth = -1;
                        else
                            ct.ListWidth = 0;

                        string faktorKode = _Tabel.VeldString((int)BBegrotingsRegel.EGegeven.Uurloon_Code, rij);

                        // A NaN new value means nothing has been picked yet, so
                        // DoUurloonComboCelLeave falls back to the original code and value.
                        ct._NewWaarde = double.NaN;
                        ct._OrgCode = faktorKode;

                        ct._OrgWaarde = faktor;
                        ct._NewCode = string.Empty;

                        // Zet de text vanuit de ComboBoxCellType.
                        BSetText(kol, rij, ct.GeefComboString(faktorKode, faktor));

                        isCombo = true;
                    }
                }
                else if (opmKol._TabelKolomNr == (int)BBegrotingsRegel.EGegeven.Uurnormtype)
                {
                    if (m_BgrTabel.GeefOnderbouwingstype(rij) == EOnderbouwing.Kostenpost)
                    {
                        MaakUurnormtypeCellType();
                        BSetCellType(kol, rij, m_UurnormtypeCellType);
                    }
                }
            }

            return isCombo;
        }

        /// <summary>
        /// Ends a wage combo edit. It removes the combo type, then takes the picked code and value,
        /// or else the original ones when the original value is not 0. A changed code is written to
        /// the field and the grid refreshed; an unchanged code only puts the value back into the
        /// active amount or code cell. When neither is available, the cell gets an empty code.
        /// Always returns true.
        /// </summary>
        private bool DoUurloonComboCelLeave(BFaktorComboBoxCellType ct,
                                            int                     col,
                                            int                     row,
                                            bool                    gridFocus)
        {
            double faktor = double.NaN;
            string faktorKode = string.Empty;

            BSetCellType(col, row, null);

            // Example: original 'AB' at 25 with nothing picked keeps 'AB' and 25. An original
            // value of 0 with nothing picked leaves NaN and an empty cell.
            if (!double.IsNaN(ct._NewWaarde))
            {
                faktorKode = ct._NewCode;
                faktor = ct._NewWaarde;
            }
            else if (ct._OrgWaarde != 0)
            {
                faktorKode = ct._OrgCode;
                faktor = ct._OrgWaarde;
            }

            if (!double.IsNaN(faktor))
            {
                if (_Tabel.VeldString((int)BBegrotingsRegel.EGegeven.Uurloon_Code, row) != faktorKode)
                {
                    SetVeldWaarde(row, (int)BBegrotingsRegel.EGegeven.Uurloon_Code, faktorKode);
                    m_TucBegroting.Verversen(ETeVerversen.Grid);
                }
                else
                {
                    if (_ActieveKolom._TabelKolomNr == (int)BBegrotingsRegel.EGegeven.Uurloon_Bedrag)
                    {
                        BSetValue(col, row, faktor);
                    }
                    else if (_ActieveKolom._TabelKolomNr == (int)BBegrotingsRegel.EGegeven.Uurloon_Code)
                    {
                        BSetValue(col, row, faktorKode);
                    }
                }
            }
            else
            {
                BSetValue(col, row, faktorKode);
            }

            return true;
        }

        /// <summary>
        /// Handles a typed wage code or the combo's 'new' entry. It acts only when the cell is not
        /// a wage combo and the row is a cost post or a normal or subtotal surcharge. Typed codes
        /// are upper-cased, and an empty one returns false. An unknown typed code, or the 'new'
        /// entry, opens the new-wage dialog; a known code is written directly.
        /// </summary>
        private bool DoUurloonCodeCelLeave(int col, int rij, EUurloonEdit editmode)
        {
            bool res = true;
            if (BGetCellType(rij, col) is BFaktorComboBoxCellType == false)
            {
                EOnderbouwing onderbType = m_BgrTabel.GeefOnderbouwingstype(rij);

                if (onderbType == EOnderbouwing.Kostenpost || (onderbType == EOnderbouwing.Opslagpost &&
                    (((BOpslagpost)m_BgrTabel.GeefBegrotingsRegel(rij))._IsNormaleOpslag ||
                    ((BOpslagpost)m_BgrTabel.GeefBegrotingsRegel(rij))._IsSubtotaalOpslag)))
                {
                    string code = string.Empty;

                    // From the 'new' entry the code stays empty, so the dialog starts blank.
                    if (editmode == EUurloonEdit.VanuitEdit)
                    {
                        code = BGetText(col, rij).ToUpper();
                        if (code.Length == 0)
                            return false;
                    }

                    code = code.Trim();

                    BUurloonCVzl bzl = m_BegrotingUi._Begroting._REl._Uln;
                    if ((editmode == EUurloonEdit.VanuitEdit && !bzl.HeeftUurloon(code)) ||
                        editmode == EUurloonEdit.VanuitComboNieuw)
                    {
                        //NieuwUurloon
                        EViewKey viewNr = m_BegrotingUi._ViewNr;
                        using (TradBegrUurloonDlg ctl = new TradBegrUurloonDlg(m_BegrotingUi, code, viewNr))
                        {
                            // Columns missing from the layout give -1 and are skipped, but the
                            // field itself is always written on OK.
                            int uurloonBedragKol = _Opmaak.GeefKolomIndex((int)BBegrotingsRegel.EGegeven.Uurloon_Bedrag);
                            int uurloonCodeKol   = _Opmaak.GeefKolomIndex((int)BBegrotingsRegel.EGegeven.Uurloon_Code);

                            if (ctl.ShowDialog(this) == DialogResult.OK)
                            {
                                if (uurloonBedragKol != -1)
                                {
                                    BSetValue(uurloonBedragKol, rij, ctl._Uurloonbedrag);
                                }
                                if (uurloonCodeKol != -1)
                                {
                                    BSetText(uurloonCodeKol, rij, ctl._Uurlooncode);
                                }
                                SetVeldWaarde(rij, (int)BBegrotingsRegel.EGegeven.Uurloon_Code, ctl._Uurlooncode);
                            }
                            else
                            {
                                // Cancelling restores the row, shows logged messages and ends
                                // editing; false tells the caller the leave did not complete.
                                VerversRij(rij);
                                ToonMeldingenInLogboek();
                                BSetEditMode(false);
                                res = false;
                                _WijzigingInCel = false;
                            }
                        }
                    }
                    else
                    {
                        SetVeldWaarde(rij, (int)BBegrotingsRegel.EGegeven.Uurloon_Code, code);
                    }

                    // The full refresh runs after OK, after Cancel and after a direct write.
                    m_TucBegroting.Verversen(ETeVerversen.Alles);
                }
            }
            return res;
        }

        /// <summary>
        /// When the 'new' entry is picked in a wage combo, the combo type and cell text are cleared
        /// and the new-wage dialog runs.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1")]
        public override void DoBGrid_ComboCloseUp(Object sender,
            int                         col,
            int                         row,
            short                       selChange)
        {
            base.DoBGrid_ComboCloseUp(sender, col, row, selChange);
            if (BGetCellType(row, col) is BFaktorComboBoxCellType &&
                                                BGetText(col, row) == BFaktorComboBoxCellType.NieuwTekst)
            {
                BSetCellType(col, row, null);
                BSetText(col, row, string.Empty);

                DoUurloonCodeCelLeave(col, row, EUurloonEdit.VanuitComboNieuw);
            }
        }

        /// <summary>
        /// Handles keys before the base. Ctrl+Shift+O opens the maintenance scenario, and F2 builds
        /// a combo on wage and hour-norm-type cells. Backspace in the wage code column clears the
        /// code, and Delete needs UmcMiddelVraag to agree. Keys that return early never reach the
        /// base handler.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0")]
        public override void DoBGrid_KeyDown(KeyEventArgs e)
        {
            int stoffeelKol = BGetActiveColumnIndex();
            int rij         = BGetActiveRowIndex();

            bool ctrlShiftSelected = e.Control && e.Shift;

            switch (e.KeyCode)
            {
            case Keys.O:
                if (ctrlShiftSelected)
                {
                    ToonScenario();
                    return;
                }
                break;
            case Keys.F8:
            case Keys.F9:
            case Keys.F11:
                // The digitizer form sends Ctrl+Shift+F8 (height), F9 (overview) and F11 (scale)
                // to the estimate window; without that form open the keys are not its commands.
                if (ctrlShiftSelected && _client._DigitizerForm != null && m_TradRefChild is BTradBegrChild begrChild)
                {
                    if (e.KeyCode == Keys.F8)
                        begrChild.CmDigitizerHoogteClick(this);
                    else if (e.KeyCode == Keys.F9)
                        begrChild.CmDigitOverzicht_Click(this, e);
                    else
                        begrChild.CmDigitSchaalClick(this);
                    return;
                }
                break;
            case Keys.F2: 
                if (_IsUurloonKolom != EUurloonRelatie.Geen
                        || _IsUurnormtypeKolom)
                {
                    // Acts only when not yet editing and no combo type is set. If MaakComboBox
                    // gives false, editing ends and the key is marked handled.
                    if (!BGetEditMode())
                    {
                        if (!(BGetCellType(rij, stoffeelKol) is BComboBoxCellType))
                        {
                            if (!MaakComboBox(stoffeelKol, rij))
                            {
                                BSetEditMode(false);
                                e.Handled = true;
                                return;
                            }
                        }
                    }
                }
                break;
            case Keys.Back:
                if (_IsUurloonKolom == EUurloonRelatie.Code)
                {
                    //De waarde van de Uurloon Code wordt gewist
                    ((IFCTabel)_Tabel).VeldString((int)BBegrotingsRegel.EGegeven.Uurloon_Code, rij, string.Empty);
                    TekenGewijzigdeRijen();
                    e.Handled = true;
                }
                break;
            case Keys.Delete:
				// When UmcMiddelVraag refuses, the base never sees the Delete key.
				if (!m_TucBegroting.UmcMiddelVraag(this, rij, -1)) return;
                break;
            }

            base.DoBGrid_KeyDown(e);
        }

        /// <summary>
        /// Escape runs the cell leave for the active cell before the base, except when the column
        /// index is 0 or lower.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Code is carried over from legacy implementation")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0")]
        public override void DoBGrid_KeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                int kIndex = BGetActiveColumnIndex();
                int rIndex = BGetActiveRowIndex();

                if (kIndex > 0)
                {
                    OnCelLeave(kIndex, rIndex, true);
                }
            }
            base.DoBGrid_KeyUp(e);
        }

        /// <summary>
        /// Returns whether normal double-click handling should continue. Header and row-selector
        /// clicks are handled and return true. For cells, wage and hour-norm columns get a combo,
        /// quantity opens the measurement sheet, currency opens KiesValuta, maintenance columns
        /// open the scenario and the control code toggles collapse.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Code is carried over from legacy implementation")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0")]
        public override bool DoBGrid_DblClick(Object sender, int kIndex, int rIndex)
        {
            bool gotoNormalHandling = true;
            try
            {
                // Header or row-selector double click. In difference mode, column numbers are
                // offset by 1000, so the offset is removed and a column header's index is mapped
                // back to the base layout.
                if (kIndex < 0 || rIndex < 0)
                {
                    if (m_VerschillenMode != EVerschilMode.Geen && kIndex >= 0)
                    {
                        int numberInTable = _Opmaak.GeefKolom(kIndex)._TabelKolomNr;
                        if(numberInTable >= 1000)
                        {
                            numberInTable -= 1000;
                        }
                        // Example: difference column 1012 becomes field 12, then that field's
                        // index in the base layout.
                        kIndex = _BasisOpmaak.GeefKolomIndex(numberInTable);
                    }
                    // A row-selector double click outside filter view toggles the row when its
                    // structure entry is an element.
                    if(kIndex < 0 && rIndex >= 0 && !_FilterView)
                    {
                        int sIndex = m_BegrotingUi.StuIndex(rIndex);

                        if (m_BegrotingUi._Structuur[sIndex]._Tpe == EOnderbouwing.Element)
                        {
                            ToggleInUitKlappen();
                        }
                    }
                    base.DoBGrid_DblClick(sender, kIndex, rIndex);
                    return true;
                }
                
                switch ((BBegrotingsRegel.EGegeven)_Opmaak.GeefKolom(kIndex)._TabelKolomNr)
                {
                    case BBegrotingsRegel.EGegeven.Uurloon_Code:
                    case BBegrotingsRegel.EGegeven.Uurloon_Bedrag:
                    case BBegrotingsRegel.EGegeven.Uurnormtype:
                        MaakComboBox(kIndex, rIndex);
                        break;

                    case BBegrotingsRegel.EGegeven.Hoeveelheid:
                        BSetEditMode(false);
                        BTradRefChild.EOpenMeetstaat mstOpened = m_TradRefChild.OpenMeetstaat();
                        // Normal handling stops when the sheet opens internally, or for Geen, Bim
                        // and IxtavoMeten; any other result leaves it on.
                        switch (mstOpened)
                        {
                            case BTradRefChild.EOpenMeetstaat.Intern:
                                BShowActiveCell(EGridToonRij.Center);
                                gotoNormalHandling = false;
                                break;

                            case BTradRefChild.EOpenMeetstaat.Geen:
                            case BTradRefChild.EOpenMeetstaat.Bim:
                            case BTradRefChild.EOpenMeetstaat.IxtavoMeten:
                                gotoNormalHandling = false;
                                break;

                            default:
                                break;
                        }
                        break;

                    case BBegrotingsRegel.EGegeven.Valuta:
                        KiesValuta(rIndex);
                        break;

                    case BBegrotingsRegel.EGegeven.OndCde:
                    case BBegrotingsRegel.EGegeven.MJOB:
                    case BBegrotingsRegel.EGegeven.MjobContanteWaarde:
                    case BBegrotingsRegel.EGegeven.VergelijkingKostenscenario:
                        // Requires the maintenance module license and a non-empty cell.
                        if(_licenseProvider.HeeftModuleOnderhoud() && !string.IsNullOrEmpty(BGetText(kIndex, rIndex)))
                        {
                            ToonScenario();
                            gotoNormalHandling = false;
                        }
                        break;
                    // DEV-18377 Enkeldubbelklik op rij met subelementen = in en uitklappen.
                    case BBegrotingsRegel.EGegeven.Stuurcode:
                        if(!_FilterView)
                        {
                            ToggleInUitKlappen();
                            gotoNormalHandling = false;
                        }
                        break;
                    default:
                        base.DoBGrid_DblClick(sender, kIndex, rIndex);
                        break;
                }
            }
            catch (Exception exception)
            {
                _logger.LogExceptionWithMessage(exception);
                _client.ToonMenuExceptionMelding(sender, exception);
            }
            return gotoNormalHandling;
        }	

        private void ToggleInUitKlappen()
        {
            // Toggles the element at the active row.
            int rij = BGetActiveRowIndex();
            ToggleInUitKlappen(rij);
        }

        /// <summary>
        /// Collapses an expanded element or expands a collapsed one, with redraw off meanwhile. The
        /// structure index is stored as last toggled even when nothing changes; filter views and
        /// non-element rows are left alone.
        /// </summary>
        internal void ToggleInUitKlappen(int rowIndex)
        {
            IStructuur struc      = m_BegrotingUi._Structuur;
            int        stuIndex   = m_LaatstUitGeklapteRegelIndex = m_BegrotingUi.StuIndex(rowIndex);

            if (!_FilterView && struc[stuIndex]._Tpe == EOnderbouwing.Element)
            {
                Hertekenen(false);

                BElement e = m_BegrotingUi._Begroting.GeefBegrotingsRegel(stuIndex) as BElement;
                if (e!=null)
                {
                    // The INGEKLAPT flag is flipped through the budget, then the refresh delegate
                    // updates the grid and collapse state.
                    bool inKlappen = !e.HeeftStatus(ERegelStatus.INGEKLAPT);
                       
                    m_BegrotingUi._Begroting.WijzigInUitKlappen(stuIndex, inKlappen);
                    _VerversenDlgte(ETeVerversen.GridEnInEnUitKlappen);
                }

                Hertekenen(true);
            }
        }

        /// <summary>
        /// Collapses every chapter or expands every element, refreshes, then moves the active row.
        /// Example: collapsing with the active line at 25 under a chapter at 20 sets row 19; with
        /// no chapter above, 24 is set. Expanding later sets the row saved at collapse minus one.
        /// </summary>
        internal void AllesInOfUitKlappen(bool klapIn)
        {
            if (m_TradRefChild?._ActieveGrid == null) return;
            int rij = m_TradRefChild.GeefActieveBegrotingsRegel();

            if (klapIn) m_BewaardeIndexVoorAllesUitklappen = rij;

            IStructuur struc   = m_BegrotingUi._Structuur;

            IList<int> indexList;
            if (klapIn)
                indexList = struc.GeefAlleIndexenVanDeHoofdstukken();
            else
                indexList = struc.GeefAlleIndexenVanDeElementen();

            foreach (int indexVanInt in indexList)
            {
                m_BegrotingUi._Begroting.WijzigInUitKlappen(indexVanInt, klapIn);
            }

            _VerversenDlgte?.Invoke(ETeVerversen.Alles);

            int indexVanBovenliggendHoofdstuk = struc.GeefIndexBovenLiggendHoofdstuk(rij);
            if (klapIn)
            {
                m_TradRefChild._ActieveGrid.BSetRow(indexVanBovenliggendHoofdstuk == -1 ? (rij - 1) : (indexVanBovenliggendHoofdstuk-1));
            }
            else
            {
                m_TradRefChild._ActieveGrid.BSetRow(m_BewaardeIndexVoorAllesUitklappen -1);
            }
        }

        /// <summary>
        /// InUitKlapper shows the element level around the active line with redraw off. Everything
        /// except the tree is then refreshed, and the active row moves to the returned row minus
        /// one.
        /// </summary>
        internal void ElementNiveauTonen()
        {
            if (m_TradRefChild?._ActieveGrid == null) return;
            Hertekenen(false);
            int activerij = m_TradRefChild.GeefActieveBegrotingsRegel();

            InUitKlapper inUit     = new InUitKlapper(m_BegrotingUi._Begroting);
            int rij                = inUit.ElementNiveauTonen(activerij);

            Hertekenen(true);
            _VerversenDlgte?.Invoke(ETeVerversen.AllesBehalveTreeView);
            m_TradRefChild._ActieveGrid.BSetRow(rij - 1);
        }

        internal void ElementInhoudZichtbaarMaken(int stuIndexElement, bool zichtbaar)
        {
            // Redraw is suspended around ElementInhoudZichtbaar.
            Hertekenen(false);
            ElementInhoudZichtbaar(stuIndexElement, zichtbaar);
            Hertekenen(true);
        }

        /// <summary>
        /// Shows or hides each row inside an element and returns the structure index of its last
        /// child, which is the end of the element minus one. When showing, a nested element has its
        /// own content shown or hidden by its collapse flag, recursively, and the loop then skips
        /// that content. In filter view nothing changes and the element's own index is returned.
        /// </summary>
        internal int ElementInhoudZichtbaar(int stuIndexElement, bool zichtbaarMaken)
        {
            int GetRijNr(int stuIndex)
            {
                return m_BegrotingUi.RijIndex(stuIndex);
            }
            if(_FilterView)
            {
                return stuIndexElement;
            }
            // Example: element 10 ending at 15 covers 11 to 14. When showing, a collapsed nested
            // element 12 ending at 14 hides 13, and the loop continues at 14.
            int stuIndexEind = m_BegrotingUi._Structuur.EindeElement(stuIndexElement) - 1;
            int rijNr;
            for (int stuIndex = stuIndexElement + 1; stuIndex <= stuIndexEind; stuIndex++)
            {
                rijNr = GetRijNr(stuIndex);
                BSetRowVisible(rijNr, zichtbaarMaken);

                if (zichtbaarMaken)
                {
                    if (m_BegrotingUi._Begroting.GeefBegrotingsRegel(stuIndex) is BElement cbrElt)
                    {
                        int stuIndexEindeInterminalElement;
                        if (cbrElt.HeeftStatus(ERegelStatus.INGEKLAPT))
                        {
                            stuIndexEindeInterminalElement = ElementInhoudZichtbaar(stuIndex, false);
                        }
                        else
                        {
                            stuIndexEindeInterminalElement = ElementInhoudZichtbaar(stuIndex, true);
                        }
                        if(stuIndex < stuIndexEindeInterminalElement)
                        {
                            stuIndex = stuIndexEindeInterminalElement;
                        }
                    }
                }
            }
            // The element's own row is refreshed. After showing, the rows from it to its last
            // child are redrawn.
            rijNr = GetRijNr(stuIndexElement);
            VerversRij(rijNr);
            if (zichtbaarMaken)
            {
                int rijNrMinimize = GetRijNr(stuIndexEind);
                TekenRijen(false, rijNr, rijNrMinimize);
            }
            return stuIndexEind;
        }

        /// <summary>
        /// Columns of the budget grids the code addresses by number: the row-header column that
        /// shows the line status (the column ZetInUitklapStatus and ZetRijKopStyle work on), and
        /// table columns (BBegrotingsRegel.EGegeven) with a picture or a marked cell.
        /// </summary>
        public enum EBgrGridNavKolom
        {
            REGELSTATUS = 0,
            REGEL_NIET_ACTIEF = (int)BBegrotingsRegel.EGegeven.Actief,
            REGEL_NIET_AFDRUKKEN = (int)BBegrotingsRegel.EGegeven.AfdrukStatus,
            METING_COMPLEMENTAIR = (int)BBegrotingsRegel.EGegeven.Meetstaatkoppeling,
            // The column whose border shows that a line is linked to the measurement sheet shown.
            REFERENTIEFOTO = (int)BBegrotingsRegel.EGegeven.Meetstaatkoppeling,
            // The total that is marked when a line has a surcharge, a duration or a production factor.
            TOTAAL_OPSLAG_OF_TIJD = (int)BBegrotingsRegel.EGegeven.NettoTotaal,
        }

        /// <summary>
        /// Modes for ZetInUitklapStatus.
        /// </summary>
        public enum EInUitklapMode
        {
            Tonen,
            Ingeklapt,
            Uitgeklapt
        }

        /// <summary>
        /// Applies collapse state from structure index 1 upward with redraw off, switched back on
        /// in finally. Tonen hides the content of elements flagged as collapsed. Ingeklapt hides
        /// the content at the given depth or deeper; Uitgeklapt shows it at that depth or
        /// shallower. After hiding, the loop jumps to the element's end, so nested elements are
        /// skipped. Example: Ingeklapt at depth 2 hides a level-3 element's content and walks on
        /// into a level-1 element.
        /// </summary>
        internal void ZetInUitklapStatus(EInUitklapMode mode, int diepte)
        {
            try
            { 
                IStructuur struc = m_BegrotingUi._Structuur;
                Hertekenen(false);
                for (int stuIndex = 1; stuIndex < struc._Aantal; stuIndex++)
                {
                    BStructuurRegel stuRegel = struc[stuIndex];

                    if (stuRegel._Tpe == EOnderbouwing.Element)
                    {
                        switch (mode)
                        {
                            case EInUitklapMode.Tonen:
                                if (RegelIsIngeklapt(stuRegel))
                                {
                                    struc.LeesBegrotingsRegel(stuIndex);
                                    ElementInhoudZichtbaar(stuIndex, false);
                                    stuIndex = struc.EindeElement(stuIndex) - 1;
                                }
                                break;

                            case EInUitklapMode.Ingeklapt:
                                if (stuRegel._Niveau >= diepte)
                                {
                                    struc.LeesBegrotingsRegel(stuIndex);
                                    ElementInhoudZichtbaar(stuIndex, false);
                                    stuIndex = struc.EindeElement(stuIndex) - 1;
                                }
                                break;

                            case EInUitklapMode.Uitgeklapt:
                                if (stuRegel._Niveau <= diepte)
                                {
                                    struc.LeesBegrotingsRegel(stuIndex);
                                    ElementInhoudZichtbaar(stuIndex, true);
                                }
                                break;
                        }
                    }
                }
            }
            finally
            {
                Hertekenen(true);
            }
        }

        /// <summary>
        /// Reads the collapse flag from the loaded line when there is one, otherwise from the
        /// element status the budget keeps by id.
        /// </summary>
        private bool RegelIsIngeklapt(BStructuurRegel stuRegel)
        {
            if (stuRegel._Tpe != EOnderbouwing.Element)
                return false;

            if (stuRegel._Regel != null)
            {
                return stuRegel._Regel.HeeftStatus(ERegelStatus.INGEKLAPT);
            }

            if ((m_BegrotingUi._Begroting.GeefElementStatus(stuRegel._Id) & (int)ERegelStatus.INGEKLAPT) != 0)
            {
                return true;
            }

            return false;
        }

        #region enums
        /// <summary>
        /// How DoUurloonCodeCelLeave was reached: typed text or the combo's 'new' entry.
        /// </summary>
        public enum EUurloonEdit
        {
            VanuitEdit,
            VanuitComboNieuw
        }

        private enum EUurloonRelatie
        {
            Geen,
            Bedrag,
            Code,
        }

        /// <summary>
        /// Kode shows the code first with the amount in brackets; Getal shows the amount first with
        /// the code in brackets.
        /// </summary>
        public enum EFaktorMode 
        {
            Kode,
            Getal
        }
        #endregion

        #region BFaktorComboBoxCellType
        /// <summary>
        /// Combo cell type listing every hourly wage as formatted text. It parses the chosen text
        /// back into _NewCode and _NewWaarde, which the grid reads in DoUurloonComboCelLeave.
        /// </summary>
        private class BFaktorComboBoxCellType : BComboBoxCellType
        {
            private readonly BUurloonBVzl   m_UurloonBVzl;
            private readonly EFaktorMode    m_FakMode;

            private double                  m_OrgWaarde;
            private string                  m_NewCode;

            private readonly NumberFormatInfo m_Nfi;

            /// <summary>
            /// Text of the 'new' entry, matched in DoBGrid_ComboCloseUp and skipped by StopEditing.
            /// </summary>
            static internal string NieuwTekst { get => ProjectResources.TRE7133;}

            public double _NewWaarde
            {
                get { return m_NewWaarde; }
                set { m_NewWaarde = value; }
            }

            public double _OrgWaarde
            {
                get { return m_OrgWaarde; }
                set { m_OrgWaarde = value; }
            }

            public string _NewCode
            {
                get { return m_NewCode; }
                set { m_NewCode = value; }
            }

            public string _OrgCode
            {
                get { return m_OrgCode; }
                set { m_OrgCode = value; }
            }
            /// <summary>
            /// Decimal digits of the parse format; -1 leaves them unchanged. Combo texts always use
            /// two decimals.
            /// </summary>
            public int _Decimalen
            {
                get { return m_Nfi.NumberDecimalDigits; }
                set
                {
                    if (value != -1)
                        m_Nfi.NumberDecimalDigits = value;
                }
            }


            private double m_NewWaarde = double.NaN;
            private string m_OrgCode = string.Empty;

            public BFaktorComboBoxCellType(BUurloonBVzl uurloonBVzl,
                                           EFaktorMode fakmode,
                                           int breed)
            {
                m_UurloonBVzl = uurloonBVzl;
                m_FakMode = fakmode;
                // A writable copy of the current culture's number format, used when StopEditing
                // parses.
                m_Nfi = new CultureInfo(CultureInfo.CurrentCulture.Name, false).NumberFormat;
                m_Nfi.NumberDecimalDigits = 2;


                base.AcceptsArrowKeys   = FarPoint.Win.SuperEdit.AcceptsArrowKeys.AllArrows;
                base.AutoSearch         = FarPoint.Win.AutoSearch.MultipleCharacter;

                if (breed > 64)
                    base.ListWidth = -1;
                else
                    base.ListWidth = 0;

                // Subscribes to wage-list changes, then fills the items right away with a call
                // that acts like a change.
                m_UurloonBVzl._UurloonGewijzigdDlgte += OnUurloonGewijzigd;
                OnUurloonGewijzigd(BUurloonBVzl.EUurloonGewijzigd.GeenActie, null);

            }

            /// <summary>
            /// Geef de combocell-text terug.
            /// </summary>
            /// <param name="fakkode">De code.</param>
            /// <param name="val">De faktor.</param>
            /// <returns></returns>
            public string GeefComboString(string fakkode, double val)
            {
                // Formats an entry with the amount right-aligned in 8 characters with 2 decimals,
                // in the current culture. Example with a period culture, code 'AB' and 25: Getal
                // gives '   25.00 (AB)', Kode gives 'AB (   25.00)'. In Getal mode an empty code
                // gives '   25.00 (  )', and a code with amount 0 gives an empty string.
                string res = string.Empty;

                string faktorwaarde = string.Format("{0,8:N2}", val);

                if (m_FakMode == EFaktorMode.Getal)
                {
                    if (string.IsNullOrEmpty(fakkode))
                    {
                        res = string.Format("{0} (  )", faktorwaarde);
                    }
                    else if(val != 0)
                    {
                        res = string.Format("{0} ({1})", faktorwaarde, fakkode.PadRight(2));
                    }
                }
                else
                {
                    res = string.Format("{0} ({1})", fakkode.PadRight(2), faktorwaarde);
                }
                return res;
            }


            public override Control GetEditorControl(Control parent, FarPoint.Win.Spread.Appearance appearance, float zoomFactor)
            {
                // Each new editor clears the picked value, so leaving without a pick falls back to
                // the original.
                m_NewWaarde = double.NaN;
                return base.GetEditorControl(parent, appearance, zoomFactor);
            }


            /// <summary>
            /// Rebuilds the items from every wage unless the change is a removal; entries are
            /// joined with '|' and split again into the item array.
            /// </summary>
            private void OnUurloonGewijzigd(BUurloonBVzl.EUurloonGewijzigd  type,
                                               string                        ulcode)
            {
                if (type != BUurloonBVzl.EUurloonGewijzigd.Verwijderd)
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (BUurloonB ubm in m_UurloonBVzl._Vzl)
                    {
                        double amt = ubm._Bdr.Waarde;
                        string code = ubm._UlnCde;
                        if (sb.Length > 0)
                            sb.Append("|");
                        sb.Append(GeefComboString(code, amt));
                    }
                    base.Items = sb.ToString().Split('|');
                }
            }

            public override void StartEditing(EventArgs e, bool selectAll, bool autoClipboard)
            {
                base.StartEditing(e, selectAll, autoClipboard);
            }

            /// <summary>
            /// Parses the chosen text before the base ends editing. In Getal the code sits inside
            /// the brackets and the amount before them. In Kode the code is before the space that
            /// precedes '(' and the amount is inside the brackets. Without a bracket the code
            /// becomes two spaces and the whole text is the amount. Empty text and the 'new' entry
            /// leave the new value unset.
            /// </summary>
            public override bool StopEditing()
            {
                string text = (string)GetEditorValue();

                if (!string.IsNullOrEmpty(text) && text != NieuwTekst)
                {
                    if (m_FakMode == EFaktorMode.Getal)
                    {
                        int hoAuf = text.IndexOf('(');
                        if (hoAuf != -1)
                        {
                            int hoZu = text.IndexOf(')', hoAuf);
                            m_NewCode = text.Substring(hoAuf + 1, hoZu - hoAuf - 1);
                            text = text.Substring(0, hoAuf);
                        }
                        else
                        {
                            m_NewCode = "  ";
                        }
                    }
                    else
                    {
                        int hoAuf = text.IndexOf('(');
                        if (hoAuf != -1)
                        {
                            int hoZu = text.IndexOf(')', hoAuf);
                            m_NewCode = text.Substring(0, hoAuf - 1);
                            text = text.Substring(hoAuf + 1, hoZu - hoAuf - 1);
                        }
                        else
                        {
                            m_NewCode = "  ";
                        }
                    }
                    // Example: '   25.00 (AB)' in Getal gives code 'AB' and parses '   25.00 ';
                    // the parse accepts the surrounding spaces.
                    m_NewWaarde = Convert.ToDouble(text, m_Nfi);
                }

                return base.StopEditing();
            }
        }

        /// <summary>
        /// Opens the maintenance scenario for the active line, in writable budgets only. A scenario
        /// is built when the line has a maintenance code and the fetched data has rows.
        /// </summary>
        public void ToonScenario()
        {
            if (!m_BegrotingUi._AlleenLezen)
            {
                var onderhoudsKostenbestand = m_BegrotingUi._Begroting._BrinkKostenbestandEigenschappenOnderhoud;
                int r = m_TradRefChild.GeefActieveBegrotingsRegel();
                if (r != -1)
                {
                    BRapportScenario? scenario = null;

                    // When the cost file is set to always use the newest version, the owner
                    // resolves which file to use.
                    if(onderhoudsKostenbestand._AltijdLaatsteVersie)
                    {
                        onderhoudsKostenbestand = m_TradRefChild.GeefTeGebruikenKostenBestand(onderhoudsKostenbestand);
                    }

                    IBegrotingsRegel br = m_BegrotingUi._Begroting.GeefBegrotingsRegel(r);
                    if (br != null)
                    {
                        string tekst = br.GeefString(BBegrotingsRegel.EGegeven.OndCde, false).Trim();
                        if (!string.IsNullOrEmpty(tekst))
                        {
                            // Maintenance data is fetched by cost file id and line.
                            DataTable dt = m_BegrotingUi._Begroting.HaalOnderhoudsGegevensUitDeCloud(onderhoudsKostenbestand._KostenbestandId, r);
                            if (dt is { Rows.Count: >= 1 })
                            {
                                bool vergelijkingOphalen = true;
                                if (dt.Rows.Count == 1)
                                {
                                    // With a single row, an empty hndcode means no comparison is
                                    // built, and a message naming the code is shown.
                                    vergelijkingOphalen = !string.IsNullOrEmpty((string)dt.Rows[0]["hndcode"]);
                                }
                                if (vergelijkingOphalen)
                                {
                                    scenario = new BRapportScenario(br, onderhoudsKostenbestand);

                                    scenario.LeesStandaardScenario(dt);
                                }
                                else
                                {
                                    _client.ToonMelding(string.Format(ProjectResources.TRA015019991124, tekst));
                                }
                            }
                        }
                    }

                    if (scenario != null)
                    {
                        using (TradScenarioDlg dlg = new TradScenarioDlg(scenario, onderhoudsKostenbestand))
                        {
                            if (dlg.ShowDialog(this) == DialogResult.Cancel)
                            {
                                // OnderhoudScenario koppelen en status wijzigen
                                int stu   = m_BegrotingUi.RijIndex(r);
                                m_BegrotingUi.VeldString((int)BBegrotingsRegel.EGegeven.OndKstScn, stu, scenario.SchrijfScenario());
                                // When MJOB is not computed actively, the scenario's amounts are
                                // copied onto the line. The comparison amount becomes gross total
                                // plus present value, rounded to 0 decimals. A changed scenario
                                // marks the present values as out of date.
                                if (!m_BegrotingUi._Begroting._BrinkKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen)
                                {
                                    m_BegrotingUi._Begroting.WijzigDoubleBgrRegel(r, BBegrotingsRegel.EGegeven.MJOB, scenario._MjobBedrag, false);
                                    m_BegrotingUi._Begroting.WijzigDoubleBgrRegel(r, BBegrotingsRegel.EGegeven.MjobContanteWaarde, scenario._ContanteWaarde, false);
                                    m_BegrotingUi._Begroting.WijzigDoubleBgrRegel(r, BBegrotingsRegel.EGegeven.VergelijkingKostenscenario, _afronden.Bedrag(br.GeefDouble(BBegrotingsRegel.EGegeven.BrutoTotaal, out _) + br.GeefDouble(BBegrotingsRegel.EGegeven.MjobContanteWaarde, out _), 0), false);
                                    if (scenario.IsGewijzigd)
                                    {
                                        m_BegrotingUi._Begroting._MjobContanteWaardeIsActueel = false;
                                    }
                                }

                                m_BegrotingUi._Begroting.Rekenen((ERekendiepte)2);
                                TekenGewijzigdeRijen();
                            }
                        }
                    }
                    else
                    {
                        // Without a scenario, the MJOB amount and present value become 0. The
                        // comparison amount becomes the gross total rounded to 0 decimals, and the
                        // stored scenario text is cleared.
                        br.WijzigDouble(BBegrotingsRegel.EGegeven.MJOB, 0);
                        br.WijzigDouble(BBegrotingsRegel.EGegeven.MjobContanteWaarde, 0);
                        br.WijzigDouble(BBegrotingsRegel.EGegeven.VergelijkingKostenscenario, _afronden.Bedrag(br.GeefDouble(BBegrotingsRegel.EGegeven.BrutoTotaal, out _), 0));
                        br.WijzigString(BBegrotingsRegel.EGegeven.OndKstScn, "", out _);
                        TekenRijen();
                    }
                }
            }
        }

        /// <summary>
        /// Maps each field index that is a code column or the maintenance code to its column name.
        /// Returns null for a null table.
        /// </summary>
        [Obsolete("Deze functie staat ook in TradRefChild")]
        /// <summary>
        /// Maak een lijstje van veld indexnummers naar code- en mjob gerelateerde veldnamen.
        /// </summary>
        /// <param name="tabel">De tabel</param>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Code is carried over from legacy implementation")]
        public Dictionary<int, string> GeefMjobLijstje(IFCTabel tabel)
        {
            Dictionary<int, string> res = null;
            if (tabel != null)
            {
                res = new Dictionary<int, string>();

                for (int fld = 0; fld < tabel.AantalKolommen(); fld++)
                {
                    var gegeven = (BBegrotingsRegel.EGegeven)fld;
                    if (
                        gegeven == BBegrotingsRegel.EGegeven.BSTCde ||
                        gegeven == BBegrotingsRegel.EGegeven.AltCde ||
                        gegeven == BBegrotingsRegel.EGegeven.EAPCde ||
                        gegeven == BBegrotingsRegel.EGegeven.PlnCde ||
                        gegeven == BBegrotingsRegel.EGegeven.LocCde ||
                        gegeven == BBegrotingsRegel.EGegeven.BwcArb ||
                        gegeven == BBegrotingsRegel.EGegeven.BwcMta ||
                        gegeven == BBegrotingsRegel.EGegeven.BwcMte ||
                        gegeven == BBegrotingsRegel.EGegeven.BwcOda ||
                        gegeven == BBegrotingsRegel.EGegeven.OndCde
                        )
                    {
                        res.Add(fld, tabel.KolomNaam(fld));
                    }
                }
            }
            return res;
        }

        #endregion

        #region Telemetry
        private void MeldingLoggen(string menuNaam)
        {
            // Sends a menu telemetry event, for example 'TucBegrotingGrid.cm_Attentie_Click'.
            _telemetryClient.TrackMenuItem($"TucBegrotingGrid.{menuNaam}");
        }
        #endregion

        #region Meetscherm

        private void NieuweMeting()
        {
            // Starts a new measurement on the digitizer form when that form is open.
            _client._DigitizerForm?.NieuweMeting();
        }

        public override void SetActieContext(EActieContext actieContext)
        {
            // Passes the action context on to the budget.
            m_BegrotingUi._Begroting.SetActieContext(actieContext);
        }

        /// <summary>
        /// When the digitizer form is open and a measurement is linked, compares its column, sheet
        /// id (-1 here), line id and line kind with the entered cell. Any difference starts a new
        /// measurement. Exceptions are logged, not shown.
        /// </summary>
        private void TestNieuwMeting(int kol, int rij)
        {
            if (_client._DigitizerForm == null) return;
            if (m_BegrotingUi == null) return;

            try
            {
                // Bestaat er een meting voor een ander meetscherm?
                BMetingKoppeling? koppeling = BDigitizerForm.GeefMetingKoppeling();
                if (koppeling != null)     // ja
                {
                    BOpmaakKolom opmKol = _Opmaak.GeefKolom(kol);
                    if (opmKol != null)             // Goede kolom?
                    {
                        IBegrotingsRegel? cBR = GeefBegrotingsRegel(rij);
                        if (cBR != null)            // Goede regel?
                        {
                            int kolomId = opmKol._TabelKolomNr;
                            int msId = -1;
                            int regelId = cBR._Id;
                            EMetingRegelSoort regelSoort = EMetingRegelSoort.ElementSoort;
                            if (!(cBR is BElement))
                            {
                                regelSoort = EMetingRegelSoort.StandaardRegel;
                            }

                            if(koppeling._KolomId != kolomId ||
                                koppeling._MstId != msId     ||
                                koppeling._RegelId != regelId ||
                                koppeling._RegelSoort != regelSoort)
                            { 
                                NieuweMeting();
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                _logger.LogExceptionWithMessage(exception);
            }
        }

        #endregion Meetscherm


        #region Grid methodes
        /// <summary>
        /// Writes a text field of the active line by structure index, only when the budget
        /// control's table is a BBegrotingTabel. Everything except the tree is refreshed only when
        /// VeldString returns true.
        /// </summary>
        private void WijzigBegrotingsregel(BBegrotingsRegel.EGegeven gegevenNr, string tekst)
        {
            if (m_TucBegroting.GeefBegrotingTabel() is BBegrotingTabel)
            {
                var bTabel  = (BBegrotingTabel)m_TucBegroting.GeefBegrotingTabel();
                int rijIndex = BGetActiveRowIndex();
                int stuIndex = bTabel.StuIndex(rijIndex);

                if (bTabel.VeldString(tekst, gegevenNr, stuIndex))
                {
                    m_TradRefChild.Verversen(ETeVerversen.AllesBehalveTreeView);
                }
            }
        }
        #endregion Grid methodes


        /// <summary>
        /// Picks a currency for a cost post in a writable budget. The line type is checked on the
        /// owner's active line, while the symbol is written to the given grid row. Other line types
        /// get a message.
        /// </summary>
        private void KiesValuta(int gridRij)
        {
            if (!m_BegrotingUi._AlleenLezen)
            {
                int actieveRij = m_TradRefChild.GeefActieveBegrotingsRegel();
                if (actieveRij != -1)
                {
                    if (m_BegrotingUi._Begroting.GeefBegrotingsRegel(actieveRij) is BKostenpost)
                    {
                        using (KiesValutaDlg ctl = new KiesValutaDlg(m_BegrotingUi._Begroting.BegrotingsValuta, m_BegrotingUi._Begroting._BasisValuta._Aanduiding))
                        {
                            if (ctl.ShowDialog(this) == DialogResult.OK)
                            {
                                SetVeldWaarde(gridRij, (int)BBegrotingsRegel.EGegeven.Valuta, ctl._Valuta._Teken);
                                m_TucBegroting.Verversen(ETeVerversen.Grid);
                            }
                        }
                    }
                    else
                    {
                        _client.ToonMelding(ProjectResources.TRA0041);
                    }
                }
            }
        }

        private void BTucBegrotingGrid_Enter(object sender, EventArgs e)
        {
            // Entering the control refreshes the editing menu items for the active row.
            ZetMenuItemsAanUitVanRij(BGetActiveRowIndex());
        }

        public override bool OnKolEnter(int kol)
        {
            // Records the table field of the entered column for the wage and hour-norm checks.
            bool res = base.OnKolEnter(kol);

            if(res)
            {
                BOpmaakKolom opmKol = _ActieveKolom;
                if (opmKol != null)
                {
                    m_ActieveKolom = (BBegrotingsRegel.EGegeven)opmKol._TabelKolomNr;
                }
            }
            return res;
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0")]
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            OnEnterActies();
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0")]
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
        }

        private void OnEnterActies()
        {
            // Starts a new digitizer measurement. With an owner, it then syncs the difference
            // button, shows the search panel for this table unless search has moved to a non-MDI
            // window, and fills the layout combo.
            NieuweMeting();

            if (m_TradRefChild == null) return;
            m_TradRefChild.cm_BldVerschil.InitializeChecked(m_VerschillenMode != EVerschilMode.Geen);

            if (!BucZoek.TransportNaarNietMdi)
            {
                var winctl = m_TradRefChild._UcBegroting;
                m_TradRefChild.Zoeken.Tonen(winctl, _Tabel, m_TucBegroting._UcGrid, false, string.Empty);
            }
            m_TradRefChild.VulOpmakenCombo(true, m_TucBegroting._DetailOpmaakUi);
        }

        public override bool OnCelEnter(int kolomNr, int rijNr)
        {
            if (base.OnCelEnter(kolomNr, rijNr))
            {
                // After a successful enter, the digitizer link is checked against the new cell.
                TestNieuwMeting(kolomNr, rijNr);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs column-specific work before and after the base leave and returns whether the leave
        /// succeeded. Header or selector positions return true at once. A pending change that
        /// UmcMiddelVraag refuses returns false before anything is touched.
        /// </summary>
        public override bool OnCelLeave(int col, int row, bool gridFocus)
        {
            if (col < 0 || row < 0)
            {
                return true;
            }
            
            if (_WijzigingInCel && !m_TucBegroting.UmcMiddelVraag(this, row, -1))    return false;

            _ActieveKolom   = _Opmaak.GeefKolom(col);
            int geenMenu    = -1;
            bool res        = false;

            switch (_ActieveKolom._TabelKolomNr)
            {
                case (int)BBegrotingsRegel.EGegeven.Stuurcode:
                    // A changed control code clears the parent of the active row style and redraws
                    // the active row colour.
                    if (_WijzigingInCel)
                    {
                        if (m_ActieveRegelStyle != null)
                            m_ActieveRegelStyle.Parent = string.Empty;
                        ToonAktieveRijKleur(row);
                    }
                    break;

                case (int)BBegrotingsRegel.EGegeven.Uurloon_Code:
                    // A typed wage code is handled before the base leave, and the change flag is
                    // then cleared.
                    if (_WijzigingInCel)
                    {
                        DoUurloonCodeCelLeave(col, row, EUurloonEdit.VanuitEdit);
                        _WijzigingInCel = false;
                    }
                    break;

                case (int)BBegrotingsRegel.EGegeven.Prijs:
                    if (_WijzigingInCel)
                    {
                        IFCTabel tabel = _Tabel as IFCTabel;
                        if (tabel != null)
                        {
                            object val      = BGetValue(col, row);
                            double prijs    = 0;

                            if (val is double nw)
                            {
                                // Worked example: entered value 100, price without surcharges 20,
                                // price norm 2 gives factor 100 / (20 × 2) = 2.5. Price norm
                                // becomes 1 when it is 0 or when the price without surcharges has
                                // no value (VeldDouble's out flag is set when there is none).
                                double prijsnorm = tabel.VeldDouble((int)BBegrotingsRegel.EGegeven.Prijsnorm, row, out var _);
                                double hoev = nw;
                                double prijszchtwc = tabel.VeldDouble((int)BBegrotingsRegel.EGegeven.PrijsZonderOpslagen, row, out bool prijszchtwc_geenWaarde);

                                if (prijszchtwc_geenWaarde || prijsnorm == 0)
                                    prijsnorm = 1;

                                if (prijszchtwc != 0)
                                    prijs = hoev / (prijszchtwc * prijsnorm);
                            }

                            // Faktor gets 0 when the cell is not a double or the price without
                            // surcharges is 0. The change flag stays set, so the base leave still
                            // handles the change.
                            tabel.VeldDouble((int)BBegrotingsRegel.EGegeven.Faktor, row, prijs);

                            _WijzigingInCel = true;
                        }
                    }

                    break;

                case (int)BBegrotingsRegel.EGegeven.CclCde:
                case (int)BBegrotingsRegel.EGegeven.Omschrijving:
                    if (_WijzigingInCel)
                    {
                        // geenMenu records whether tree sync was on. Any change in these columns
                        // ends with the sync flag set to true after the base leave.
                        geenMenu = m_TradRefChild._UcBegroting._NuGridMetTreeSync ? 1 : 0;

                        // Noem de tree-synchro uit!
                        if (m_TradRefChild._UcBegroting._NuGridMetTreeSync)
                        {
                            m_TradRefChild._UcBegroting._NuGridMetTreeSync = false;
                        }
                    }

                    // open het prijzenboek vanuit de eerste kolom van de grid
                    IBegroting begroting = m_BegrotingUi._Begroting;
                    
                    // Opens the price book from an empty code cell of a cost post, when UmcBgr is
                    // set and the budget names a price book.
                    if (m_BegrotingUi._UmcBgr && 
                        _ActieveKolom._TabelKolomNr == (int)BBegrotingsRegel.EGegeven.CclCde &&
                        !string.IsNullOrEmpty(begroting._PrijzenBoekNaam) && 
                        CodeIsEmptyString(row))
                        m_TradRefChild.OpenPrijzenboek(begroting._PrijzenBoekNaam);
                    
                    break;
            }

            if (base.OnCelLeave(col, row, gridFocus))
            {
                switch (_ActieveKolom._TabelKolomNr)
                {
                    case (int)BBegrotingsRegel.EGegeven.Uurloon_Bedrag:
                    case (int)BBegrotingsRegel.EGegeven.Uurloon_Code:
                        // After the base leave, any wage combo still on the cell is resolved.
                        if (BGetRowCount() > 0)
                        {
                            if (BGetCellType(row, col) is BFaktorComboBoxCellType ct)
                            {
                                DoUurloonComboCelLeave(ct, col, row, gridFocus);
                            }
                        }
                        break;
                }

                // Leaving any column other than the code column clears
                // _MiddelBeHoudenBijGeneriekClipboard on the budget's _Gezant.
                if (_ActieveKolom._TabelKolomNr != (int)BBegrotingsRegel.EGegeven.CclCde)
                {
                    m_TucBegroting._BegrotingUi._Begroting._Gezant._MiddelBeHoudenBijGeneriekClipboard = null;
                }

                res = true;
            }

            if (geenMenu != -1)
            {
                if (!m_TradRefChild._UcBegroting._NuGridMetTreeSync)
                {
                    m_TradRefChild._UcBegroting._NuGridMetTreeSync = true;
                }
            }
            return res;
        }

        protected override void OnConfigurationValueChanged(Object sender, LanraVan.Interfaces.ConfigurationItemChangedEventArgs e)
        {
            base.OnConfigurationValueChanged(sender, e);

            // After the base, the measurement relation of the active line is refreshed; this is
            // skipped when no line is active.
            if (m_TradRefChild._UcBegroting != null)
            {
                int rijnr = m_TradRefChild.GeefActieveBegrotingsRegel();

                if (rijnr >= 0)  //Dan zal een sloop fout optreden elders.
                    m_TradRefChild._UcBegroting.VerversMeetstaatRelatie(rijnr);
            }
        }

        /// <summary>
        /// True only for a cost post whose code is blank after trimming.
        /// </summary>
        private bool CodeIsEmptyString(int rij)
        {
            if (m_BgrTabel.GeefBegrotingsRegel(rij) is BKostenpost regel)
            {
                return regel._CclCde.Trim() == string.Empty;
            }
            return false;
        }

        public override void BSetRowVisible(int rij, bool bvisible)
        {
            // Before a hidden row is shown, its parent elements are expanded through the budget
            // control.
            if (bvisible && !BGetRowVisible(rij))
            {
                int stuIndex = m_BgrTabel.StuIndex(rij);
                m_TucBegroting.KlapAlleParentsUitVanStuIndex(this, stuIndex);
            }

            base.BSetRowVisible(rij, bvisible);
        }

        /// <summary>
        /// Adds a 'W' marker for price-like columns in the layout when the owner reports the column
        /// as set changeable. It is joined with '/' to any base text, so base 'X' becomes 'X/W'.
        /// Other columns clear that menu status. Read-only budgets add nothing.
        /// </summary>
        protected override string GeefFunctieIndicatie()
        {
            string statusTekst = base.GeefFunctieIndicatie();

            if (m_TradRefChild is BTradBegrChild)
            {
                int kolomNr = _ActieveKolom._TabelKolomNr;
                var geg = (BBegrotingsRegel.EGegeven)kolomNr;

                switch (geg)
                {
                    case BBegrotingsRegel.EGegeven.Prijs:
                    case BBegrotingsRegel.EGegeven.Verdichtingsfactor:
                    case BBegrotingsRegel.EGegeven.TotaalBruto:
                    case BBegrotingsRegel.EGegeven.PrijsZonderOpslagen:
                    case BBegrotingsRegel.EGegeven.StelpostHorizontaal:
                    case BBegrotingsRegel.EGegeven.StelpostVertikaal:
                    case BBegrotingsRegel.EGegeven.StelpostRond:
                    case BBegrotingsRegel.EGegeven.KdosHorizontaal:
                    case BBegrotingsRegel.EGegeven.Kdos:
                    case BBegrotingsRegel.EGegeven.KdosRond:
                        if (_Opmaak.GeefKolomIndex(kolomNr) >= 0)
                        {
                            if (!m_BegrotingUi.AlleenLezen())
                            {
                                bool ingecheckt = m_TradRefChild.SetKolomWijzigbaarMenuStatus((BBegrotingsRegel.EGegeven)kolomNr, true);
                                if (String.IsNullOrEmpty(statusTekst))
                                    statusTekst += ingecheckt ? "W" : String.Empty;
                                else
                                    statusTekst += ingecheckt ? "/W" : String.Empty;
                            }
                        }
                        break;
                    default:
                        if (!m_BegrotingUi.AlleenLezen())
                        {
                            m_TradRefChild.SetKolomWijzigbaarMenuStatus((BBegrotingsRegel.EGegeven)kolomNr, false);
                        }
                        break;
                }
            }
            return statusTekst;
        }

        public BTabelOpmaak _BasisOpmaak => m_BasisOpmaak;

        /// <summary>
        /// Any column numbered 1000 or more marks a difference layout, which is applied as it is. A
        /// normal layout becomes the new base and, in difference mode, is turned into a difference
        /// layout first. The navigation grid then reapplies each element's collapse flag.
        /// </summary>
        public override void VervangOpmaak(BTabelOpmaak nieuweOpmaak)
        {
            bool isVerschilOpmaak = false;
            for (int i = nieuweOpmaak.AantalKolommen() - 1; i >= 0; i--)
            {
                if (nieuweOpmaak.GeefKolom(i)._TabelKolomNr >= 1000)
                {
                    isVerschilOpmaak = true;
                    break;
                }
            }

            if (!isVerschilOpmaak)
            {
                m_BasisOpmaak = nieuweOpmaak;
                if (m_VerschillenMode != EVerschilMode.Geen)
                {
                    nieuweOpmaak = MaakVerschilOpmaak(nieuweOpmaak);
                }
            }

            base.VervangOpmaak(nieuweOpmaak);

            if (this == m_TucBegroting._NavgrnGrid)
            {
                ZetInUitklapStatus(EInUitklapMode.Tonen, 0);
            }
        }

        private BTabelOpmaak MaakVerschilOpmaak(BTabelOpmaak nieuweOpmaak)
        {
            // Builds the difference layout, then its styles.
            BTabelOpmaak verschilOpmaak = BTabelOpmaak.MaakVerschilOpmaak(nieuweOpmaak);
            MaakOpmaakStyles(verschilOpmaak, false);

            return verschilOpmaak;
        }

        /// <summary>
        /// Element rows deeper than level 4 get a level suffix capped at c_MaxKopNiveau. Level 7
        /// gives 'RElement7', level 12 gives 'RElement10', and level 3 stays 'RElement'.
        /// </summary>
        protected override string GetRijStyleName(int rIndex, string styleName)
        {
            IBegrotingTabel rTabel = _Tabel as IBegrotingTabel;
            if (rTabel != null)
            {
                int niveau  = rTabel.GeefNiveau(rIndex);
                if (styleName == "RElement" && niveau > 4)
                    styleName += ((niveau <= c_MaxKopNiveau) ? niveau : c_MaxKopNiveau).ToString();
            }
            return styleName;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            
            // BTucBegrotingGrid
            // 
            Name = "BTucBegrotingGrid";
            Size = new System.Drawing.Size(444, 364);
            Enter += BTucBegrotingGrid_Enter;
            ResumeLayout(false);
        }

        #endregion

    }
}
