/*
 * Implements the window that shows a budget (begroting) in a grid, together with its docked side
 * panes, status-column constants, toolbar buttons and the services it uses. When an instance is
 * created, the field initializers first resolve every service from the IoC container. The public
 * constructor then calls InitializeComponent and, outside design mode, looks up toolbar tools on
 * the shared client's toolbar manager, subscribes to their value changes and stores the budget and
 * file mode it was given. Most toolbar tools are not looked up in the constructor but on first
 * read of their property, and are then kept for later reads. Finally the window registers itself
 * on the budget's assignment summary, so it receives the assignment-changed callbacks of
 * IOpdrachtGewijzigdHandler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.BL.Brink.Beveiliging;
using TalviNix.BL.MetenInBim;
using TalviNix.Business.Licentie;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.BL.BrinkKostenbestand;
using TalviNix.Interfaces;
using TalviNix.UI.Begroting.Afdrukken;
using TalviNix.UI.Begroting.Controls;
using TalviNix.UI.Begroting.Dialogs;
using TalviNix.UI.Begroting.Grids;
using TalviNix.UI.Begroting.Middelen;
using TalviNix.UI.Brink;
using TalviNix.UI.Extensions;
using TalviNix.UI.LicenseModule;
using TalviNix.UI.Modulen.Onderhoud;
using TalviNix.UI.Programma;
using TalviNix.UI.Programma.Services;
using TalviNix.UI.ProgressBar;
using TalviNix.Verbindingen.Verbindingstatus;
using Ixtavo.ErpIntegration.Interfaces;
using Ixtavo.IBArtikelenService.Webviewer;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;
using MediatR;

namespace TalviNix.UI.Begroting
{
    /// <summary>
    /// Bevat <see cref="Infragistics.Win.UltraWinGrid.UltraGrid"/>  voor weergave begroting
    /// </summary>
    public partial class BTradRefChild : BGridChild, IBTradRefChild, IUserInterface, IMetingenContainer, IBimKoppelingProvider, ITradModule, IDockableForm, IOpdrachtGewijzigdHandler, IBegrotingBerekendHandler
    {
        #region Private definities

        /// <summary>
        /// Colour constants that map this window's green, orange and light blue onto the Hoofd,
        /// Secundair and Anders1 members of BClient.EProgKleur; being const, they are fixed at
        /// compile time.
        /// </summary>
        private const TalviNix.UI.Programma.BClient.EProgKleur c_KleurGroen = TalviNix.UI.Programma.BClient.EProgKleur.Hoofd;
        private const TalviNix.UI.Programma.BClient.EProgKleur c_KleurOranje = TalviNix.UI.Programma.BClient.EProgKleur.Secundair;
        private const TalviNix.UI.Programma.BClient.EProgKleur c_KleurLichtBlauw = TalviNix.UI.Programma.BClient.EProgKleur.Anders1;

        // Namen Panes
        internal const string UNPINNED = "Unpinned";
        /// <summary>
        /// Pane names are kept as constants so that every place referring to a pane by name uses
        /// the same string; a pane is only found by name while its string here and its key stay
        /// equal.
        /// </summary>
        internal const string PANE_MIDDELENBOEK = "Middelenboek";
        internal const string PANE_PRIJZENBOEK = "Prijzenboek";
        internal const string PANE_UNETO_VNI_TIJDNORMENBOEK = "UnetoVNITijdnormenboek";
        internal const string PANE_ELEMENTENBOEK = "Elementenboek";
        internal const string PANE_KDBONLINE = "KDB-online";
        internal const string PANE_LANGTEKST = "Langtekst";
        internal const string PANE_WEBBROWSER_BIM = "Web Browser BIM-meetstaten";
        internal const string PANE_WEBBROWSER_KOPPELING = "Web Browser Koppeling";
        internal const string PANE_ZOEKEN = "Zoeken";
        internal const string PANE_MEETSTAAT = "Meetstaat";
        internal const string PANE_LOGBOEK = "Logboek";
        internal const string PANE_REGELTOTALEN = "Regeltotalen";
        internal const string PANE_REGELVENSTER = "Regelvenster";
        internal const string PANE_WEBBROWSER_2BA = "Webbrowser 2BA";

        /// <summary>Docked panes that are known by name: the pane's key is the member's name.</summary>
        internal enum EPane
        {
            /// <summary>
            /// This is the only member; because only its name serves as the pane key, renaming it
            /// changes the key that is looked up.
            /// </summary>
            IBArtikelenViewer,
        }

        #endregion Private definities

        /// <summary>
        /// The value equals the constant's own name; being public, it lets other code share one
        /// spelling of this key.
        /// </summary>
        public const string c_XmlPadXtbf = "XmlPadXtbf";

        // Table column numbers of the status columns that show a picture: the line's datum
        // (BBegrotingsRegel.EGegeven); the _AFDR form is the same column in a print layout,
        // whose column numbers carry an offset of 1000 over the datum.
        internal const int cACT_MODUS = (int)BBegrotingsRegel.EGegeven.Actief;
        internal const int cAFD_MODUS = (int)BBegrotingsRegel.EGegeven.AfdrukStatus;
        internal const int cMETEN = (int)BBegrotingsRegel.EGegeven.Meetstaatkoppeling;
        /// <summary>
        /// Only the active, print-status and measuring columns get a print-layout counterpart
        /// below; the blockade and availability columns have no _AFDR form.
        /// </summary>
        internal const int cCJ_AUTOMODUS = (int)BBegrotingsRegel.EGegeven.IsBlokkade;
        internal const int cBESCHIKBAARHEIDSSTATUS = (int)BBegrotingsRegel.EGegeven.Beschikbaarheidsstatus;
        internal const int c_AfdrukKolomOffset = 1000;
        /// <summary>
        /// Worked example: a datum whose EGegeven value is n has print column 1000 + n, so
        /// subtracting c_AfdrukKolomOffset from a print column gives back the datum.
        /// </summary>
        internal const int cACT_MODUS_AFDR = c_AfdrukKolomOffset + cACT_MODUS;
        internal const int cAFD_MODUS_AFDR = c_AfdrukKolomOffset + cAFD_MODUS;
        internal const int cMETEN_AFDR = c_AfdrukKolomOffset + cMETEN;

        #region Protected velden

        /// <summary>
        /// Gets/sets ClipBoard echt vullen
        /// </summary>
        protected bool m_ClipBoardVullen;

        /// <summary>
        /// Onderwerp
        /// </summary>
        protected EWeergave m_Onderwerp;

        /// <summary>
        /// Verwijzing begrotingUI
        /// </summary>
        protected BBegrotingUi m_BegrotingUi;

        /// <summary>
        /// Sub-controls of the window; the _Uc... properties below hand them out read-only, so
        /// callers can use them but cannot replace them.
        /// </summary>
        private BTucBegroting m_UcBegroting;
        private BucBegrMeetstaat m_UcMeetstaat;
        private BTucBegrotingblad m_UcBegrotingBlad;
        private BTucRegelTotalenGrid m_UcRegelTotalenGrid;
        private BTucRegelVensterGrid m_UcRegelVensterGrid;
        private BTucBegrMiddelen m_BucBegrMiddel;

        /// <summary>
        /// Het bestandsmode
        /// </summary>
        protected EBestandMode m_BestandMode;

        private bool m_VensterStatusHersteld;
        /// <summary>
        /// Written only by ZetContextueleTabStaartVisible and ZetContextueleTabMetenVisible, which
        /// store the flag and show or hide nothing themselves.
        /// </summary>
        private bool m_ContextueleTabStaartVisible;
        private bool m_ContextueleTabMetenVisible;
        /// <summary>
        /// Static, so one list is shared by every instance of this window in the process rather
        /// than kept per budget.
        /// </summary>
        private static List<BTradBegrotingBimSessie> s_TradBegrotingBimSessies;
        private bool m_ComplMetingVisible;

        /// <summary>
        /// Gewijzigd
        /// </summary>
        protected EWijzigStatus m_BgrGewijzigd;

        #endregion Protected velden

        #region Begroting printen.

        /// <summary>
        /// Het object dat een begroting kan printen.
        /// </summary>
        private BPrintBegroting m_printBegroting;
        /// <summary>
        /// Read and written from outside only through the _DelingD0Found property.
        /// </summary>
        private bool m_DelingD0Found;

        #endregion Begroting printen

        #region Designer velden

        /// <summary>
        /// Fields for the designer's controls, image lists, dock manager, docking areas and
        /// dockable windows that hold the side panes.
        /// </summary>
        private IContainer components;
        private bool isBegrotingGesloten;
        private ImageList il_AfdModus;
        private ImageList il_ActModus;
        private ImageList il_Meten;
        private ImageList il_StatusBar;
        /// <summary>
        /// Exposed to other code through the DockManager property.
        /// </summary>
        internal UltraDockManager TradDockManager;
        internal BBegrotingMiddelenDlg Middelenboek;
        private WindowDockingArea windowDockingArea1;
        internal BPrijzenDlg Prijzenboek;
        private WindowDockingArea windowDockingArea2;
        private WindowDockingArea windowDockingArea3;
        internal BPrijzenDlg Elementenboek;
        private WindowDockingArea windowDockingArea4;
        internal DockableWindow dockableWindow3;
        internal DockableWindow dockableWindow1;
        /// <summary>
        /// UltraDockManager places tabs of auto-hidden (unpinned) panes in these areas along each
        /// edge of the window.
        /// </summary>
        internal UnpinnedTabArea _BGridChildUnpinnedTabAreaRight;
        internal UnpinnedTabArea _BGridChildUnpinnedTabAreaLeft;
        internal UnpinnedTabArea _BGridChildUnpinnedTabAreaBottom;
        internal UnpinnedTabArea _BGridChildUnpinnedTabAreaTop;
        internal AutoHideControl _BGridChildAutoHideControl;
        /// <summary>
        /// Exposed read-only through WebViewerKoppeling.
        /// </summary>
        private BucWebViewerNav _webViewerKoppeling;
        internal BucZoek Zoeken;
        private WindowDockingArea windowDockingArea8;
        internal DockableWindow dockableWindow4;
        internal DockableWindow dockableWindow5;
        internal DockableWindow dockableWindow6;
        internal DockableWindow dockableWindow7;
        internal DockableWindow dockableWindow8;
        private TradBegrLangtekstDlg Langtekst;
        internal DockableWindow dockableWindow9;
        private Panel Meetstaat;
        private WindowDockingArea windowDockingArea10;
        private BucLogboek Logboek;
        private WindowDockingArea windowDockingArea11;
        internal DockableWindow dockableWindow11;
        private Panel RegelTotalen;
        private WindowDockingArea windowDockingArea12;
        private Panel RegelVenster;
        private WindowDockingArea windowDockingArea13;
        internal Panel KDBOnline;
        internal DockableWindow dockableWindow13;
        private WindowDockingArea windowDockingArea6;
        internal DockableWindow dockableWindow10;
        private WindowDockingArea windowDockingArea14;
        internal DockableWindow dockableWindow14;
        protected BTuc2baBrowser WebBrowser2ba;
        internal BPrijzenDlg UnetoVNITijdnormenboek;
        private WindowDockingArea windowDockingArea15;
        internal DockableWindow dockableWindow15;
        private WindowDockingArea windowDockingArea5;
        private DockableWindow dockableWindow2;

        #endregion Designer velden

        /// <summary>
        /// Browsable(false) keeps these accessors out of the designer's property grid; each only
        /// returns its backing field, so a field that has not been set yields null.
        /// </summary>
        [Browsable(false)]
        public BBegrotingUi _BegrotingUi
        {
            get { return m_BegrotingUi; }
        }

        [Browsable(false)]
        public BTucBegroting _UcBegroting
        {
            get { return m_UcBegroting; }
        }

        [Browsable(false)]
        public BTucBegrotingblad _UcBegrotingBlad
        {
            get { return m_UcBegrotingBlad; }
        }

        [Browsable(false)]
        public BucBegrMeetstaat _UcMeetstaat
        {
            get { return m_UcMeetstaat; }
        }

        [Browsable(false)]
        public BTucBegrMiddelen _UcBgrMiddelen
        {
            get { return m_BucBegrMiddel; }
        }

        /// <summary>
        /// A plain read/write wrapper around m_BestandMode; the public constructor gives it its
        /// first value.
        /// </summary>
        public TalviNix.UI.Brink.BGridChild.EBestandMode BestandMode
        {
            get { return m_BestandMode; }
            set { m_BestandMode = value; }
        }

        #region UI-accessors

        /// <summary>
        /// Stores the flag and returns the value just stored, so the result always equals the
        /// argument.
        /// </summary>
        public bool ZetContextueleTabStaartVisible(bool aan)
        {
            return m_ContextueleTabStaartVisible = aan;
        }

        public bool ZetContextueleTabMetenVisible(bool aan)
        {
            return m_ContextueleTabMetenVisible = aan;
        }

        /// <summary>
        /// Gives other code the designer's dock manager without exposing the field's name.
        /// </summary>
        public UltraDockManager DockManager
        {
            get { return TradDockManager; }
        }

        public bool _DelingD0Found
        {
            get { return m_DelingD0Found; }
            set { m_DelingD0Found = value; }
        }

        [Browsable(false)]
        public bool _ComplMetingVisible
        {
            get { return m_ComplMetingVisible; }
            set { m_ComplMetingVisible = value; }
        }

        [Browsable(false)]
        internal BTucRegelVensterGrid _UcRegelVensterGrid
        {
            get { return m_UcRegelVensterGrid; }
        }

        [Browsable(false)]
        public ImageList _ilAfdModus
        {
            get { return il_AfdModus; }
        }

        [Browsable(false)]
        public ImageList _ilActModus
        {
            get { return il_ActModus; }
        }

        [Browsable(false)]
        public ImageList _ilMeten
        {
            get { return il_Meten; }
        }

        /// <summary>
        /// Auto-properties holding visibility state, defaulting to false or null; setting one only
        /// records the value and does not by itself show or hide a pane.
        /// </summary>
        [Browsable(false)]
        public bool OrgTreeVisible { get; set; }

        [Browsable(false)]
        public string OrgWeergave { get; set; }

        [Browsable(false)]
        public bool LangtekstVensterVisible { get; set; }

        [Browsable(false)]
        public bool RegelTotalenVisible { get; set; }

        [Browsable(false)]
        public bool RegelVensterVisible { get; set; }

        /// <summary>
        /// Static, so the Ixtavo measuring visibility applies to all budget windows at once.
        /// </summary>
        [Browsable(false)]
        public static bool IxtavoMetenVisible { get; set; }

        [Browsable(false)]
        public bool Browser2BAVisible { get; set; }

        [Browsable(false)]
        public bool KostenDatabaseOnlineVisible { get; set; }

        [Browsable(false)]
        public bool ZoekboomElementenVisible { get; set; }

        [Browsable(false)]
        public bool ZoekboomMiddelenVisible { get; set; }

        [Browsable(false)]
        public bool ZoekboomPrijzenVisible { get; set; }

        [Browsable(false)]
        public bool ZoekboomLevPrijzenVisible { get; set; }

        [Browsable(false)]
        public bool ZoekenVisible { get; set; }

        [Browsable(false)]
        public bool LogboekVisible { get; set; }

        [Browsable(false)]
        internal EWeergave _Onderwerp
        {
            get { return m_Onderwerp; }
        }

        [Browsable(false)]
        internal bool KolomVast
        {
            // The null check comes first so that a window without an active grid reports false
            // instead of throwing.
            get { return _ActieveGrid != null && _ActieveGrid._KolomVast; }
        }

        public BucWebViewerNav WebViewerKoppeling
        {
            get { return _webViewerKoppeling; }
        }

        /// <summary>
        /// Returns the same fixed string for every instance, so all windows of this class share one
        /// identifier.
        /// </summary>
        public override string DockFileIdentifier
        {
            get
            {
                return "Begroting";
            }
        }

        /// <summary>
        /// A plain auto-property; it only keeps the last value set.
        /// </summary>
        internal EViewKey ViewKeyBeforeApplicationMenu2010Displayed { get; set; }

        /// <summary>
        /// Always 0, whatever state the grid is in.
        /// </summary>
        private int RowViewportIndex
        {
            get { return 0; }
        }

        /// <summary>
        /// Gives read-only access to the designer's long-text pane.
        /// </summary>
        public TradBegrLangtekstDlg _LangtekstDlg => Langtekst;
        #endregion UI-accessors

        /// <summary>
        /// C# runs these field initializers before the base constructor and before either
        /// constructor body, so each service is resolved from the IoC container as soon as an
        /// instance is created, including by the designer-only constructor.
        /// </summary>
        protected readonly ILicentieActivatie _licentieActivatie = IoC.Resolve<ILicentieActivatie>();
        protected readonly ILicenseProvider _licenseProvider = IoC.Resolve<ILicenseProvider>();
        protected readonly IBrinkDatabaseFactoryProvider _brinkDatabaseFactoryProvider = IoC.Resolve<IBrinkDatabaseFactoryProvider>();
        protected readonly IFocusControle _focusControle = IoC.Resolve<IFocusControle>();
        protected readonly IActieveBegrotingContext _actieveBegrotingContext = IoC.Resolve<IActieveBegrotingContext>();
        protected readonly IActiveerMenukeuzes _activeerMenukeuzes = IoC.Resolve<IActiveerMenukeuzes>();
        protected readonly IVoortgangsBalk _voortgangsBalk = IoC.Resolve<IVoortgangsBalk>();
        protected readonly ICheckOnderhoudsModulesDK _checkOnderhoudsModulesDK = IoC.Resolve<ICheckOnderhoudsModulesDK>();
        protected readonly IRapportService _rapportService = IoC.Resolve<IRapportService>();
        protected readonly IMediator _mediator = IoC.Resolve<IMediator>();
        protected readonly IProgressSuccededPresenter _progressSuccededPresenter = IoC.Resolve<IProgressSuccededPresenter>();

        protected readonly IFeatureFlagProvider _featureFlagProvider = IoC.Resolve<IFeatureFlagProvider>();
        protected readonly ITradExportXML _tradExportXML = IoC.Resolve<ITradExportXML>();
        protected readonly IKostenbestandRaadplegen _kostenbestandRaadplegen = IoC.Resolve<IKostenbestandRaadplegen>();
        protected readonly IMjobRapport _mjobRapport = IoC.Resolve<IMjobRapport>();
        protected readonly IBrinkSwbBeheer _brinkSwbBeheer = IoC.Resolve<IBrinkSwbBeheer>();
        protected readonly IBegrotingFactory _begrotingFactory = IoC.Resolve<IBegrotingFactory>();
        protected readonly IErpExportService _erpExportService = IoC.Resolve<IErpExportService>();
        protected readonly IVerbindingsManager _verbindingsManager = IoC.Resolve<IVerbindingsManager>();
        protected readonly IIBArtikelenPresenter _iBArtikelenPresenter = IoC.Resolve<IIBArtikelenPresenter>();
        protected readonly IAsyncHelper _asyncHelper = IoC.Resolve<IAsyncHelper>();
        protected readonly IReserveKopieService _reserveKopieService = IoC.Resolve<IReserveKopieService>();
        protected readonly IOpenBestandService _openBestandService = IoC.Resolve<IOpenBestandService>();
        protected readonly IAchtermenuService _achtermenuService = IoC.Resolve<IAchtermenuService>();
        protected readonly IWordIntegratieService _wordIntegratieService = IoC.Resolve<IWordIntegratieService>();
        /// <summary>
        /// Private services and state: the clipboard manager comes from the container, while each
        /// window gets its own new pane list.
        /// </summary>
        private readonly TalviNix.UI.Programma.IClipboardManager _clipboardManager = IoC.Resolve<TalviNix.UI.Programma.IClipboardManager>();
        private readonly TalviNix.UI.BPaneLijst m_PaneLijst = new TalviNix.UI.BPaneLijst();

        #region Tradedit-tabellen events

        /// <summary>
        /// Each toolbar tool is looked up on the shared client's toolbar manager at its first read
        /// and cached. If the lookup gives null, the field stays null and the lookup is repeated at
        /// the next read.
        /// </summary>
        private StateButtonTool m_cm_BldVerschil;

        public StateButtonTool cm_BldVerschil
        {
            get
            {
                if (m_cm_BldVerschil == null)
                {
                    m_cm_BldVerschil = BForm._client.ToolbarsManager.GeefTool<StateButtonTool>("Verschillen prijzenboek");
                }

                return m_cm_BldVerschil;
            }
        }

        #endregion

        #region Filter

        /// <summary>
        /// Same lazy lookup as cm_BldVerschil, here for the button that switches the filter on or
        /// off.
        /// </summary>
        private StateButtonTool m_cm_InsFilterMode;

        public StateButtonTool cm_InsFilterMode
        {
            get
            {
                if (m_cm_InsFilterMode == null)
                {
                    m_cm_InsFilterMode = BForm._client.ToolbarsManager.GeefTool<StateButtonTool>("Filter actief");
                }

                return m_cm_InsFilterMode;
            }
        }

        /// <summary>
        /// The public constructor subscribes to this tool's ToolValueChanged, so the toolbar must
        /// hold a tool with this key before any such window is built.
        /// </summary>
        private ComboBoxTool m_cm_InsFilter;

        private ComboBoxTool cm_InsFilter
        {
            get
            {
                if (m_cm_InsFilter == null)
                {
                    m_cm_InsFilter = BForm._client.ToolbarsManager.GeefTool<ComboBoxTool>("Selecteer filter");
                }

                return m_cm_InsFilter;
            }
        }

        #endregion

        #region Afdrukken-knoppen

        /// <summary>
        /// The print and save-as buttons use the same pattern with an is-null check; each key
        /// string must match the toolbar's tool key exactly, or the property returns null.
        /// </summary>
        private ToolBase m_cm_BstAfdBegroting;

        public ToolBase cm_BstAfdBegroting
        {
            get
            {
                if (m_cm_BstAfdBegroting is null)
                {
                    m_cm_BstAfdBegroting = BForm._client.ToolbarsManager.GeefTool<ToolBase>("AfdrukkenBgrAfdrukken");
                }
                return m_cm_BstAfdBegroting;
            }
        }

        private ToolBase m_cm_BstAfdMeerjarenOnderhoud;

        public ToolBase cm_BstAfdMeerjarenOnderhoud
        {
            get
            {
                if (m_cm_BstAfdMeerjarenOnderhoud is null)
                {
                    m_cm_BstAfdMeerjarenOnderhoud = BForm._client.ToolbarsManager.GeefTool<ToolBase>("AfdrukkenMjobAfdrukken");
                }
                return m_cm_BstAfdMeerjarenOnderhoud;
            }
        }

        private ToolBase m_cm_BstAfdVbMeerjarenOnderhoud;

        public ToolBase cm_BstAfdVbMeerjarenOnderhoud
        {
            get
            {
                if (m_cm_BstAfdVbMeerjarenOnderhoud is null)
                {
                    m_cm_BstAfdVbMeerjarenOnderhoud = BForm._client.ToolbarsManager.GeefTool<ToolBase>("Begroting afdrukvoorbeeld MJOB");
                }
                return m_cm_BstAfdVbMeerjarenOnderhoud;
            }
        }

        private ToolBase m_cm_BstAfdMeetstaat;

        public ToolBase cm_BstAfdMeetstaat
        {
            get
            {
                if (m_cm_BstAfdMeetstaat is null)
                {
                    m_cm_BstAfdMeetstaat = BForm._client.ToolbarsManager.GeefTool<ToolBase>("AfdrukkenMstAfdrukken");
                }
                return m_cm_BstAfdMeetstaat;
            }
        }

        private ToolBase m_cm_BstAfdVbMeetstaat;

        public ToolBase cm_BstAfdVbMeetstaat
        {
            get
            {
                if (m_cm_BstAfdVbMeetstaat is null)
                {
                    m_cm_BstAfdVbMeetstaat = BForm._client.ToolbarsManager.GeefTool<ToolBase>("Meetstaten afdrukvoorbeeld");
                }
                return m_cm_BstAfdVbMeetstaat;
            }
        }

        private ToolBase m_cm_BstOpaBrutoBegroting;

        public ToolBase cm_BstOpaBrutoBegroting
        {
            get
            {
                if (m_cm_BstOpaBrutoBegroting is null)
                {
                    m_cm_BstOpaBrutoBegroting = BForm._client.ToolbarsManager.GeefTool<ToolBase>("Opslaan als brutobegroting");
                }
                return m_cm_BstOpaBrutoBegroting;
            }
        }

        private ToolBase m_cm_BstOpaCufXml;

        public ToolBase cm_BstOpaCufXml
        {
            get
            {
                if (m_cm_BstOpaCufXml is null)
                {
                    m_cm_BstOpaCufXml = BForm._client.ToolbarsManager.GeefTool<ToolBase>("Opslaan als CUFXML");
                }
                return m_cm_BstOpaCufXml;
            }
        }

        private ToolBase m_cm_BstOpaNieuweBegroting;

        public ToolBase cm_BstOpaNieuweBegroting
        {
            get
            {
                if (m_cm_BstOpaNieuweBegroting is null)
                {
                    m_cm_BstOpaNieuweBegroting = BForm._client.ToolbarsManager.GeefTool<ToolBase>("Opslaan als nieuwe begroting");
                }
                return m_cm_BstOpaNieuweBegroting;
            }
        }

        private ToolBase m_cm_BstOpaWerkbegroting;

        public ToolBase cm_BstOpaWerkbegroting
        {
            get
            {
                if (m_cm_BstOpaWerkbegroting is null)
                {
                    m_cm_BstOpaWerkbegroting = BForm._client.ToolbarsManager.GeefTool<ToolBase>("Opslaan als werkbegroting");
                }
                return m_cm_BstOpaWerkbegroting;
            }
        }

        private ToolBase m_cm_MtnKiesModel;
        /// <summary>
        /// Backing field for cm_Boomstructuur, which lies outside this region but uses the same
        /// lazy lookup.
        /// </summary>
        private StateButtonTool m_cm_Boomstructuur;

        public ToolBase cm_MtnKiesModel
        {
            get
            {
                if (m_cm_MtnKiesModel is null)
                {
                    m_cm_MtnKiesModel = BForm._client.ToolbarsManager.GeefTool<ToolBase>("Kies meetstaatmodel");
                }
                return m_cm_MtnKiesModel;
            }
        }

        #endregion

        public StateButtonTool cm_Boomstructuur
        {
            get
            {
                if (m_cm_Boomstructuur is null)
                {
                    m_cm_Boomstructuur = BForm._client.ToolbarsManager.GeefTool<StateButtonTool>("Boomstructuur");
                }
                return m_cm_Boomstructuur;
            }
        }

        /// <summary>
        /// Marked obsolete with error set to true, so any compiled call to it fails. Only the
        /// designer, which creates the form through reflection, reaches it, and it does no toolbar,
        /// budget or handler wiring.
        /// </summary>
        [ObsoleteAttribute("Is niet Obsolete: Constructor toegevoegd om de designer te laden, mag niet gebruikt worden voor andere redenen", true)]
        protected BTradRefChild()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the window for one budget UI and file mode; begrotingUi must not be null and must
        /// have a budget with an assignment summary, since the last step dereferences both.
        /// </summary>
        public BTradRefChild(BBegrotingUi begrotingUi, TalviNix.UI.Brink.BGridChild.EBestandMode bestandmode)
        {

            // Runs first so that the designer controls exist before any of the steps below touch
            // them.
            InitializeComponent();

            // In design mode the constructor stops here, so no toolbar tool is looked up, no event
            // is subscribed to and no budget is stored.
            if (WinformsExtensions.IsInDesignMode(this)) return;

            // Unlike the filter tool, this tool is null-checked, so a toolbar without a "Kies
            // opmaak" tool just leaves formatting choices unhandled.
            m_cbOpmaken = BForm._client.ToolbarsManager.GeefTool<PopupControlContainerTool>("Kies opmaak");
            if (m_cbOpmaken != null)
            {
                m_cbOpmaken.ToolValueChanged += CmInsOpmakenClick;
            }

            cm_InsOpmaak = BForm._client.ToolbarsManager.GeefTool<ButtonTool>("Opmaak wijzigen");
            BwrRglAutomatisch = BForm._client.ToolbarsManager.GeefTool<StateButtonTool>("Regel automatisch toevoegen");
            // Subscribing here forces the lazy lookup of the filter combo box; a missing tool
            // would throw at this point.
            cm_InsFilter.ToolValueChanged += Cm_InsFilter_ToolValueChanged;

            // Enables drag-and-drop onto the window.
            this.AllowDrop = true;

            m_BegrotingUi = begrotingUi;
            m_BestandMode = bestandmode;

            // Registers this window, as its IOpdrachtGewijzigdHandler, on the budget's assignment
            // summary; this is done after the budget has been stored so that callbacks find
            // m_BegrotingUi set.
            m_BegrotingUi._Begroting._OpdrachtVzl.OpdrachtGewijzigdHandler = this;
            
        }

        /// <summary>
        /// Starts at -1, a value no zero-based index can take, so it marks that no position has
        /// been set yet.
        /// </summary>
        int m_StuIndex = -1;
        /// <summary>
        /// vaste kolompositie
        /// </summary>
        protected int m_KolomIndex = -1;

        /// <summary>
        /// Starts as Onbekend until a tree-grid mode is chosen.
        /// </summary>
        protected TalviNix.UI.Brink.BucTreeGrid.ETreeGridMode m_TreeGridMode = TalviNix.UI.Brink.BucTreeGrid.ETreeGridMode.Onbekend;

        /// <summary>
        /// Starts as Onbekend until a foreground view is set.
        /// </summary>
        protected BTradRefChild.EWeergave m_VoorgrondWeergave = BTradRefChild.EWeergave.Onbekend;
    }
}
