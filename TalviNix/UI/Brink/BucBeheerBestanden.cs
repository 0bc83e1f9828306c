using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.ApplicationInsights;
using Microsoft.Extensions.Logging;

using TalviNix.UI.Programma;
using TalviNix.UI.Programma.Services;
using TalviNix.BL.Brink;
using TalviNix.UI.Extensions;
using TalviNix.Data;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using TalviNix.Business.Interfaces;
using TalviNix.Configuratie;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Exceptions;

namespace TalviNix.UI.Brink
{
    [ToolboxItem(false)]
    public class BucBeheerBestanden : BucTreeListView, IAutorisatie
    {
        /// <summary>
        /// Each constant is the key of a tool in BeheerBestandenToolbarsManager.
        /// InitializeComponent creates the tools under these keys, and the ToolClick switch,
        /// SetMenuStatus and MaakDefaultMenu look them up by the same strings, so a changed value
        /// must change in all places at once. CMNU_BESTAND and CMNU_STRUCTUUR are the two popup
        /// menus that Init binds to the list and to the tree.
        /// </summary>
        public const string CMNU_BESTAND = "Contextmenu Bestand";
        public const string CMNU_BESTAND_EXPORTEREN = "Bestand Exporteren";
        public const string CMNU_BESTAND_IMPORTEREN = "Bestand Importeren";
        public const string CMNU_BESTAND_SELECTEER_ALLES = "Selecteer Alles";
        public const string CMNU_BESTAND_OPENEN = "Bestand Openen";
        public const string CMNU_BESTAND_OPENEN_ALS_REFERENTIE = "Bestand Openen als referentie";
        public const string CMNU_BESTAND_STRUCTUUR_KOPIEREN = "Bestand Structuur Kopieren";
        public const string CMNU_BESTAND_STRUCTUUR_NIEUW = "Bestand Structuur Nieuw";
        public const string CMNU_BESTAND_STRUCTUUR_PLAKKEN = "Bestand Structuur Plakken";
        public const string CMNU_BESTAND_STRUCTUUR_HERNOEMEN = "Bestand Structuur Hernoemen";
        public const string CMNU_BESTAND_STRUCTUUR_CONTROLEREN = "Bestand Structuur Controleren";
        public const string CMNU_BESTAND_STRUCTUUR_EXPORTEREN = "Bestand Structuur Map Exporteren";
        public const string CMNU_BESTAND_STRUCTUUR_VERVERSEN = "Bestand Structuur Verversen";
        public const string CMNU_BESTAND_VERPLAATSEN = "Bestand Verplaatsen";
        public const string CMNU_BESTAND_VERPLAATSEN_MAP1 = "Bestand Verplaatsen Map1";
        public const string CMNU_BESTAND_VERPLAATSEN_MAP2 = "Bestand Verplaatsen Map2";
        public const string CMNU_BESTAND_STRUCTUUR_VERWIJDEREN = "Bestand Structuur Verwijderen";
        public const string CMNU_BESTAND_VRIJGEVEN = "Bestand Vrijgeven";
        public const string CMNU_BESTAND_CONTROLEREN = "Bestand Controleren";
        public const string CMNU_BESTAND_REPAREREN = "Bestand Repareren";
        public const string CMNU_BESTAND_CONVERTEREN = "Bestand Converteren";
        public const string CMNU_STRUCTUUR = "Contextmenu Structuur";
        public const string CMNU_STRUCTUUR_UITKLAPPEN = "Structuur Uitklappen";
        public const string CMNU_STRUCTUUR_INKLAPPEN = "Structuur Inklappen";
        public const string CMNU_STRUCTUUR_CONVERTEREN = "Folder Converteren";

        /// <summary>
        /// Static and resolved once for the type, so the static IsGebruikerGeautoriseerd can show
        /// its message without an instance. The instance fields below are resolved from the
        /// container each time a control is built.
        /// </summary>
        protected static readonly ITradClient _client = IoC.Resolve<ITradClient>();
        protected readonly IApplicatie _applicatie = IoC.Resolve<IApplicatie>();
        protected readonly ILogboek _logboek = IoC.Resolve<ILogboek>();
        protected readonly TelemetryClient _telemetryClient = IoC.Resolve<TelemetryClient>();

        private bool m_OpenenMenuIsDefaultAktie;
        /// <summary>
        /// Set once by the constructor. When false the folder tree is not given a controller,
        /// filters or directory.
        /// </summary>
        private bool m_ShowDir;
        /// <summary>
        /// Current folder of the list. It is the destination for paste and drop, the path checked
        /// for rights before tool actions, the value matched by Verversen(EBeheerVerversen, arg),
        /// and it is replaced when the private Verversen receives a path.
        /// </summary>
        private string m_Directory;

        /// <summary>
        /// Compared as a prefix of the lower-cased extension of dragged files, and
        /// Path.GetExtension includes the dot. With ".xtb" both "a.XTB" and "a.xtbf" pass the
        /// check, while "xtb" without a dot matches nothing.
        /// </summary>
        private string m_Extensie;
        /// <summary>
        /// True while a delete or paste is running. The private Verversen and the Layout handler
        /// return at once while it is set, so the list is not rebuilt halfway through a multi-item
        /// action. Owners can also set it through _Bewerk.
        /// </summary>
        private bool m_Bewerk;
        /// <summary>
        /// Set by ItemEnteredEditMode and cleared when the edit ends, on Escape, on Enter during
        /// the edit and on a selection change. While it is set, Hernoemen, Verwijderen and
        /// Verversen(EBeheerVerversen, arg) do nothing.
        /// </summary>
        private bool m_IsEditMode;
        /// <summary>
        /// Read and reset only by the Layout handler. When it is true and no delete or paste runs,
        /// the next layout reloads the list.
        /// </summary>
        private bool m_FilesGewijzigd = false;
        /// <summary>
        /// Owner callback, invoked on every selection change and when the list is drawn empty.
        /// </summary>
        private BeheerBestandenDlgte m_BeheerBestandenDlgte;

        protected readonly IReserveKopieService _reserveKopieService = IoC.Resolve<IReserveKopieService>();
        protected readonly IBucStatusbar _bucStatusbar = IoC.Resolve<IBucStatusbar>();

        /// <summary>
        /// Only writing to the clipboard goes through this manager. ClipboardClipbToNode reads the
        /// system Clipboard directly.
        /// </summary>
        private IClipboardManager _clipboardManager = IoC.Resolve<IClipboardManager>();

        /// <summary>
        /// Context given at construction. It decides whether TestSchrijvenAutorisatie checks write
        /// rights, how the Name and Code columns are placed in ToonBestandenLijst, whether subitem
        /// alignment is applied, and which context DragOver checks.
        /// </summary>
        private EMapContext m_MapContext;
        /// <summary>
        /// Carries the accepted new name from the exiting-edit handler to the exited-edit handler.
        /// Null means there is nothing to refresh.
        /// </summary>
        private string m_HernoemdBestand;

        protected System.Windows.Forms.ImageList il_Bestand;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager BeheerBestandenToolbarsManager;
        private System.ComponentModel.IContainer components;

        #region Getters / Setters

        /// <summary>
        /// Exposes the manager so MaakDefaultMenu and owners can reach the tools.
        /// </summary>
        public UltraToolbarsManager _BeheerBestandenToolbarsManager => BeheerBestandenToolbarsManager;

        [Browsable(false)]
        public bool _Bewerk { set => m_Bewerk = value; }

        [Browsable(false)]
        public bool _ShowDir => m_ShowDir;

        [Browsable(false)]
        public BucDirTree _TreeDir => m_TreeDir;

        [Browsable(false)]
        public string _Directory
        {
            get => m_Directory;
            set
            {
                // The directory is set only when the file list exists; otherwise the value is
                // dropped.
                if (_BestandenLijst != null)
                    m_Directory = value;
            }
        }

        [Browsable(false)]
        public string _Extensie => m_Extensie;

        [Browsable(false)]
        public bool _IsEditMode
        {
            get => m_IsEditMode;
            set => m_IsEditMode = value;
        }

        [Browsable(false)]
        public bool _OpenenMenuIsDefaultAktie
        {
            get => m_OpenenMenuIsDefaultAktie;
            set => m_OpenenMenuIsDefaultAktie = value;
        }

        [Browsable(false)]
        public BeheerBestandenDlgte _BeheerBestanden { set => m_BeheerBestandenDlgte = value; }

        /// <summary>
        /// Each Heeft flag is written to its tool by MaakDefaultMenu, and most of them also by the
        /// general branch of SetMenuStatus. Setting a flag later has no visible effect until one of
        /// those runs again.
        /// </summary>
        [Browsable(false)]
        public bool HeeftHernoemenMenu { get; set; } = true;

        [Browsable(false)]
        public bool HeeftMapControlerenMenu { get; set; } = true;

        [Browsable(false)]
        public bool HeeftMapExporterenMenu { get; set; } = true;

        [Browsable(false)]
        public bool HeeftKopierenMenu { get; set; } = true;

        [Browsable(false)]
        public bool HeeftNieuwMenu { get; set; } = true;

        [Browsable(false)]
        public bool HeeftOpenenMenu { get; set; } = true;

        [Browsable(false)]
        public bool HeeftPlakkenMenu { get; set; } = true;

        [Browsable(false)]
        public bool HeeftVerwijderenMenu { get; set; } = true;

        /// <summary>
        /// Open, import, export and open-as-reference are applied only by MaakDefaultMenu.
        /// SetMenuStatus leaves those four tools as they are. Import, export and open-as-reference
        /// start hidden.
        /// </summary>
        [Browsable(false)]
        public bool HeeftImporterenMenu { get; set; }

        [Browsable(false)]
        public bool HeeftExporterenMenu { get; set; }

        /// <summary>
        /// UpdateContextMenuFiles recalculates this flag from the selection, so a value set by a
        /// caller holds only until that method runs.
        /// </summary>
        [Browsable(false)]
        public bool HeeftBestandConverteren { get; set; } = true;

        /// <summary>
        /// Overwritten by UpdateContextMenuFolder each time the general branch of SetMenuStatus
        /// runs, so the storage type decides the value, not the caller.
        /// </summary>
        [Browsable(false)]
        public bool HeeftFolderConverteren { get; set; } = true;

        [Browsable(false)]
        public bool HeeftOpenenAlsReferentieMenu { get; set; }

        [Browsable(false)]
        public bool SorteerOpStatus { get; set; }

        #endregion

        /// <summary>
        /// Context used by the rights check in the tool-click handler. Derived classes override it.
        /// The base checks against the group context.
        /// </summary>
        protected virtual EMapContext AutorisatieContext
        {
            get
            {
                return EMapContext.Groep;
            }
        }

        /// <summary>
        /// Builds only the designer components. None of the fields set by the public constructor
        /// are filled, and Init is not called.
        /// </summary>
        private BucBeheerBestanden()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Delegates with map context Onbekend and the columns Name and Date. With Onbekend,
        /// IsGebruikerGeautoriseerd passes without a query and TestSchrijvenAutorisatie allows
        /// writing.
        /// </summary>
        public BucBeheerBestanden(Controlweergave weergave, ContainerControl parent, string dir, bool showdir, string ext, string inclFilter, string exclFilter)
            : this(weergave, dir, showdir, ext, inclFilter, exclFilter, EMapContext.Onbekend, new EKolom[] { EKolom.Naam, EKolom.Datum })
        {
        }

        /// <summary>
        /// InitializeComponent must come first, because Init binds the popup menus that it creates,
        /// and the delete-shortcut handlers expect the delete tool to exist.
        /// </summary>
        public BucBeheerBestanden(Controlweergave weergave, string dir, bool showdir, string ext, string inclFilter,
                     string exclFilter, EMapContext mapContext, EKolom[] kolommen)
            : base(weergave, kolommen)
        {
            InitializeComponent();

            m_Directory = dir;
            m_Extensie = ext;
            m_ShowDir = showdir;
            m_MapContext = mapContext;

            // The export-folder menu is switched off when the server cannot export folders, before
            // any caller sees the flag.
            if (!TalviNix.UI.Beheer.ServerMapExporterenDlg.KanMapExporteren())
            {
                HeeftMapExporterenMenu = false;
            }

            Width = 1300;

            // Init runs whether or not folders are shown, so the tree's context menu is bound in
            // both cases.
            Init();

            // The folder tree is bound and filled only when folders are shown.
            if (m_ShowDir)
            {
                // The tree is given this control and the map context before MaakTreeDir sets its
                // filters and directory.
                m_TreeDir.SetController(this, mapContext);

                MaakTreeDir(inclFilter, exclFilter, mapContext);
            }
        }

        /// <summary>
        /// Empty in the base. Double-click, Enter in the list and OpenBestand all end here, so a
        /// derived class overrides it to act on the chosen entry. The arguments differ per route:
        /// OpenBestand passes OpenenEventArgs with the search term, Enter passes the KeyEventArgs,
        /// and double-click passes what BucTreeListView raises.
        /// </summary>
        public virtual void DefaultActie(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Wraps the search term in OpenenEventArgs, so an override of DefaultActie can tell this
        /// route apart from a click or a key.
        /// </summary>
        protected override void OpenBestand(string zoekterm)
        {
            DefaultActie(this, new OpenenEventArgs(zoekterm));
        }

        /// <summary>
        /// Must run once, after InitializeComponent. Each call subscribes the handlers again, so a
        /// second call makes every double-click and key press run its handler twice.
        /// </summary>
        public void Init()
        {
            // Standaard Dock zetten
            Dock = System.Windows.Forms.DockStyle.Fill;

            // The list gets the file menu and the tree the structure menu. Both menus contain
            // tools with the same keys, such as copy and delete, and ToolClick decides from focus
            // whether the list or the tree acts.
            BeheerBestandenToolbarsManager.SetContextMenuUltra(_ListView, CMNU_BESTAND);
            BeheerBestandenToolbarsManager.SetContextMenuUltra(_TreeDir, CMNU_STRUCTUUR);

            this.DubbelKlik += new BucTreeListView.DubbelklikHandler(this.DefaultActie);

            _ListView.ItemExitedEditMode += new ItemExitedEditModeEventHandler(_ListView_ItemExitedEditMode);
            _ListView.ItemEnteredEditMode += new ItemEnteredEditModeEventHandler(_ListView_ItemEnteredEditMode);

            _ListView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ListView_KeyUp);
            _ListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ListView_KeyDown);
        }

        private void ListView_KeyDown(object? sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                if (m_IsEditMode == true)
                {
                    // While an edit is active the Enter key only ends the edit; without this check
                    // the same Enter would also open the file.
                    m_IsEditMode = false; // de <ENTER> werd ook gebruikt om programma's in de lijst te openen
                }
                else
                {
                    DefaultActie(sender, e);
                }
            }
        }

        /// <summary>
        /// Escape clears the edit flag on key release. _ListView_ItemExitedEditMode clears it again
        /// when the edit actually ends.
        /// </summary>
        private void ListView_KeyUp(object? sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                m_IsEditMode = false;
            }
        }

        private void _ListView_ItemEnteredEditMode(object? sender, ItemEnteredEditModeEventArgs e)
        {
            // The Del shortcut is turned off during an edit so Delete removes text in the editor
            // instead of deleting the file; it is restored when the edit ends.
            BeheerBestandenToolbarsManager.Tools[CMNU_BESTAND_STRUCTUUR_VERWIJDEREN].SharedProps.Shortcut = Shortcut.None;
            m_IsEditMode = true;
        }

        /// <summary>
        /// Puts Del back as the delete shortcut after every edit, whether it was accepted or
        /// cancelled. A different shortcut set earlier with SetMenuItemShortcut is replaced by Del
        /// here.
        /// </summary>
        private void _ListView_ItemExitedEditMode(object? sender, ItemExitedEditModeEventArgs e)
        {
            BeheerBestandenToolbarsManager.Tools[CMNU_BESTAND_STRUCTUUR_VERWIJDEREN].SharedProps.Shortcut = Shortcut.Del;
            m_IsEditMode = false;
        }

        /// <summary>
        /// Status is only read when the list keeps status and the index is in range; otherwise it
        /// is StatusOnbekend.
        /// </summary>
        private EDLStatus GeefLijstStatus(int lijstIndex, bool warning)
        {
            var status = EDLStatus.StatusOnbekend;
            // A list without status or an index out of range returns StatusOnbekend without any
            // message, even when warning is true.
            if (m_DirectoryLijst.HeeftStatus())
                if (lijstIndex >= 0 && lijstIndex < m_DirectoryLijst.Aantal())
                {
                    status = m_DirectoryLijst.Status(lijstIndex);
                    if (warning)
                    {
                        // Default message for any status not handled below, for example
                        // StatusOnbekend.
                        var s = ProjectResources.BRB0382;
                        switch (status)
                        {
                            case EDLStatus.StatusInGebruik:
                                s = ProjectResources.BRB0456;
                                break;
                            case EDLStatus.StatusGeopend:
                                s = ProjectResources.BRB0457;
                                break;
                            case EDLStatus.StatusGeladen:
                                s = ProjectResources.BRB0458;
                                break;
                            case EDLStatus.StatusVrij:
                                // Free, expired and invalid entries produce no warning; every
                                // other status shows a message box with the entry name.
                                s = null;
                                break;
                            case EDLStatus.StatusVervallen:
                            case EDLStatus.StatusInvalide:
                                s = null;
                                break;
                            // A reader status reuses the message of the loaded status.
                            case EDLStatus.StatusLezer:
                                s = ProjectResources.BRB0458;
                                break;
                        }

                        if (s is not null)
                        {
                            var m = m_DirectoryLijst.Naam(lijstIndex);
                            // MessageBox.Show(text, caption): the resource text is the body and
                            // the entry name is the window caption.
                            MessageBox.Show(s, m);
                        }
                    }
                }

            return status;
        }

        /// <summary>
        /// lviIndex is a view position. Positions outside 0..Count-1 return StatusOnbekend without
        /// a lookup. With bwarning true, GeefLijstStatus shows the lock message for locked entries.
        /// </summary>
        public EDLStatus GeefLviStatus(int lviIndex, bool bwarning)
        {
            var status = EDLStatus.StatusOnbekend;
            if (lviIndex >= 0 && lviIndex < _ListView.Items.Count)
            {
                // Converts a view position to a list index through the tag, so sorting the view
                // does not break the status lookup.
                var lviKey = (int)_ListView.Items[lviIndex].Tag;
                status = GeefLijstStatus(lviKey, bwarning);
            }

            return status;
        }

        public void GeefBestand(out string pad, out string naam)
        {
            // Falls back from the active item to the first selected one and then to the first
            // item, so with a filled list a name is always returned.
            var lvi = _ListView.ActiveItem;
            if (lvi == null)
                if (_ListView.SelectedItems.Count > 0)
                    lvi = _ListView.SelectedItems[0];
            if (lvi == null)
                if (_ListView.Items.Count > 0)
                    lvi = _ListView.Items[0];
            // An empty list gives an empty name while the directory is still returned.
            naam = lvi == null ? string.Empty : lvi.Text;
            pad = m_Directory;
        }

        /// <summary>
        /// Builds a new snapshot on each call with the column order name, description, date. The
        /// description is included because its length defaults to 15 and nothing here sets it to 0.
        /// The table must be fetched again after the list changes.
        /// </summary>
        public IROTabel GeefTabel()
        {
            var kolTab = new BTabel_IBDirectoryLijst(m_DirectoryLijst);
            kolTab.KolomVolgorde(0, 1, 2);
            return kolTab;
        }

        /// <summary>
        /// Read-only IROTabel view over an IDirectoryLijst with two or three text columns. Only
        /// VeldString returns data. The typed getters report no value, and the registry lookups
        /// throw.
        /// </summary>
        private class BTabel_IBDirectoryLijst : IROTabel
        {
            private readonly IDirectoryLijst m_Lijst;
            private readonly int m_AantalRijen;
            /// <summary>
            /// Maps display position to field: 0 is name, 1 is description, 2 is date. It stays
            /// null until KolomVolgorde is called, and every column method indexes it, so that call
            /// has to come first. GeefTabel makes it.
            /// </summary>
            private int[] m_KolomVolgorde;
            /// <summary>
            /// Text lengths reported by KolomDatatype for the name, description and date columns.
            /// The setters ignore negative values, so a length can only be set to 0 or more.
            /// </summary>
            private int m_NaamLen = 5;
            private int m_OmsLen = 15;
            private int m_DatumLen = 5;

            #region Getters / Setters

            public int _NaamLen
            {
                set
                {
                    if (value >= 0)
                        m_NaamLen = value;
                }
            }

            public int _OmsLen
            {
                set
                {
                    if (value >= 0)
                        m_OmsLen = value;
                }
            }

            public int _DatumLen
            {
                set
                {
                    if (value >= 0)
                        m_DatumLen = value;
                }
            }

            /// <summary>
            /// A description length of 0 hides the description column; AantalKolommen then returns
            /// 2.
            /// </summary>
            private bool _HeeftOms => (m_OmsLen > 0);

            #endregion

            public BTabel_IBDirectoryLijst(IDirectoryLijst lijst)
            {
                m_Lijst = lijst;
                // The row count is fixed when the object is built; later changes to the list are
                // not seen.
                m_AantalRijen = lijst.Aantal();
            }

            public void KolomVolgorde(int naamIndex, int omsIndex, int datumIndex)
            {
                // All three positions must lie in 0..2 and differ from each other; any other input
                // falls back to the order name, description, date.
                if (naamIndex >= 0 && naamIndex <= 2 &&
                    omsIndex >= 0 && omsIndex <= 2 &&
                    datumIndex >= 0 && datumIndex <= 2 &&
                    (naamIndex != omsIndex) &&
                    (omsIndex != datumIndex) &&
                    (datumIndex != naamIndex))
                {
                    // Maps display position to field: position p gets the field whose index was
                    // given as p; with (0,1,2) this is the identity.
                    m_KolomVolgorde = new[] { -1, -1, -1 };
                    // With (2,0,1) the map becomes {1,2,0}. Position 0 then shows the description,
                    // position 1 the date and position 2 the name.
                    m_KolomVolgorde[naamIndex] = 0;
                    m_KolomVolgorde[omsIndex] = 1;
                    m_KolomVolgorde[datumIndex] = 2;
                }
                else
                    m_KolomVolgorde = new[] { 0, 1, 2 };
            }

            #region IROTabel Members

            public string KolomNaam(int kolomNr)
            {
                // Without a description column the caller sees two columns; column 1 then maps to
                // position 2 so the description is skipped.
                if (kolomNr > 0 && !_HeeftOms)
                    kolomNr++;

                // With the description hidden and order (0,1,2), column 1 is shifted to 2 and
                // returns the date title.
                switch (m_KolomVolgorde[kolomNr])
                {
                    case 0:
                        return ProjectResources.BRB0227;

                    case 1:
                        return ProjectResources.BRB0353;

                    case 2:
                        return ProjectResources.BRB0459;

                    default:
                        return string.Empty;
                }
            }

            /// <summary>
            /// This table gives no registry names. Both registry lookups throw
            /// NotSupportedException.
            /// </summary>
            public string KolomNaamRegistry(int kolomNr)
            {
                throw new NotSupportedException();
            }

            public string KolomNaamVoorRegistry(string NaamTaalOnafhankelijk)
            {
                throw new NotSupportedException();
            }

            /// <summary>
            /// Fixed identifiers. Every row reports the single kind 'r', and RijSoortNaam returns
            /// "bestand" for any kind passed in.
            /// </summary>
            public string TabelNaam()
            {
                return "directory";
            }

            public char[] RijSoorten()
            {
                return new[] { 'r' };
            }

            public string TabelSoort()
            {
                return "dir";
            }

            /// <summary>
            /// Count taken in the constructor, not the list's current count.
            /// </summary>
            public int AantalRijen()
            {
                return m_AantalRijen;
            }

            /// <summary>
            /// The table exposes text only. The boolean, double, integer and date getters return
            /// defaults, and the ones with geenWaarde set it to true.
            /// </summary>
            public bool VeldBoolean(int kolomNr, int rijNr)
            {
                return false;
            }

            public double VeldDouble(int kolomNr, int rijNr, out bool geenWaarde)
            {
                geenWaarde = true;
                return 0.0;
            }

            public string VeldString(int kolomNr, int rijNr)
            {
                // Rows outside 0..AantalRijen-1 and unknown positions give an empty string rather
                // than an exception.
                if (0 <= rijNr && rijNr < m_AantalRijen)
                {
                    if (kolomNr > 0 && !_HeeftOms)
                        kolomNr++;

                    // With order (0,1,2) and the description shown, VeldString(2, 0) returns the
                    // displayable date of the first entry.
                    switch (m_KolomVolgorde[kolomNr])
                    {
                        case 0:
                            return m_Lijst.Naam(rijNr);

                        case 1:
                            return m_Lijst.Oms(rijNr);

                        case 2:
                            return m_Lijst.DatumToonbaar(rijNr);
                    }
                }

                return string.Empty;
            }

            public int VeldInteger(int kolomNr, int rijNr, out bool geenWaarde)
            {
                geenWaarde = true;
                return 0;
            }

            /// <summary>
            /// No column is marked comparable.
            /// </summary>
            public bool KolomVergelijkbaar(int kolomNr)
            {
                return false;
            }

            public string RijSoortNaam(char rijSoort)
            {
                return "bestand";
            }

            /// <summary>
            /// Names are the localised titles from KolomNaam, so a caller must search with the same
            /// resource text. A name that is not a current title returns -1.
            /// </summary>
            public int KolomIndex(string kolomNaam)
            {
                // Searches from the highest column down, so with duplicate names the last column
                // wins; -1 means no match.
                for (var i = AantalKolommen() - 1; i >= 0; i--)
                    if (KolomNaam(i) == kolomNaam)
                        return i;

                return -1;
            }

            public int AantalKolommen()
            {
                if (!_HeeftOms)
                    return 2;

                return 3;
            }

            public DateTime VeldDatum(int kolomNr, int rijNr, out bool geenWaarde)
            {
                geenWaarde = true;
                return new DateTime();
            }

            /// <summary>
            /// Uses the same position shift as KolomNaam, so the length reported belongs to the
            /// field that is actually shown in that column.
            /// </summary>
            public SDatatype KolomDatatype(int kolomNr)
            {
                if (kolomNr > 0 && !_HeeftOms)
                    kolomNr++;

                switch (m_KolomVolgorde[kolomNr])
                {
                    case 0:
                        return new SDatatype(EDatatype.Tekst, m_NaamLen);

                    case 1:
                        return new SDatatype(EDatatype.Tekst, m_OmsLen);

                    case 2:
                        return new SDatatype(EDatatype.Tekst, m_DatumLen);
                }

                // Boolean is the fallback for a position that is not mapped to a field.
                return new SDatatype(EDatatype.Boolean);
            }

            public char RijSoort(int rijNr)
            {
                return 'r';
            }

            #endregion
        }

        /// <summary>
        /// Static so it can be called without an instance. It resolves the IMap for the configured
        /// database type on each call. When melding is false a refusal is silent, and only the
        /// false result tells the caller.
        /// </summary>
        public static bool IsGebruikerGeautoriseerd(string locatie, EMapContext context, bool melding)
        {
            var result = true;

            // EMapContext.Onbekend skips the check, so an unknown context always counts as
            // authorised.
            if (context != EMapContext.Onbekend)
            {
                var map = IoC.Resolve<IMap>(ConfiguratieHelper.DefaultDatabaseType);
                result = map.IsGebruikerGeautoriseerdVoorMap(locatie, context);
                if (!result)
                {
                    if (melding)
                        _client.ToonMelding(ProjectResources.BRA013);
                }
            }

            return result;
        }

        /// <summary>
        /// Date columns are sorted on the sortable date string from the list, not on the displayed
        /// text; the comparison ignores case.
        /// </summary>
        public int ListViewItemComparer(int columnToSort, ListViewItem itemX, ListViewItem itemY)
        {
            string value1, value2;
            // columnToSort indexes m_Kolommen, so view column positions must follow the m_Kolommen
            // order. For dates, the Tag gives the list index used to fetch the sortable value.
            if (m_Kolommen[columnToSort] == EKolom.Datum)
            {
                value1 = m_DirectoryLijst.DatumSorteerbaar((int)itemX.Tag);
                value2 = m_DirectoryLijst.DatumSorteerbaar((int)itemY.Tag);
            }
            else
            {
                value1 = itemX.SubItems[columnToSort].Text;
                value2 = itemY.SubItems[columnToSort].Text;
            }

            // Case-insensitive string comparison; Bedrag and Uren values are therefore sorted as
            // text.
            return string.Compare(value1, value2, true);
        }

        public void MaakTreeDir(string inclFilter, string exclFilter, EMapContext mapContext)
        {
            // Empty filters become null so the tree treats them as no filter.
            m_TreeDir.InclFilter = string.IsNullOrEmpty(inclFilter) ? null : inclFilter;
            m_TreeDir.ExclFilter = string.IsNullOrEmpty(exclFilter) ? null : exclFilter;
            m_TreeDir.Directory = m_Directory;
        }

        /// <summary>
        /// Checks that the key exists first and returns false when it does not, leaving every tool
        /// unchanged.
        /// </summary>
        public bool SetMenuItemShortcut(string key, Shortcut shortcut)
        {
            if (BeheerBestandenToolbarsManager.Tools.Exists(key))
            {
                BeheerBestandenToolbarsManager.Tools[key].SharedProps.Shortcut = shortcut;
                return true;
            }
            return false;
        }

        public void EnableMenuItem(string menuItemKey, bool visible, bool enable)
        {
            BeheerBestandenToolbarsManager.Tools[menuItemKey].SharedProps.Visible = visible;
            // A hidden item is never enabled, whatever the enable value is.
            BeheerBestandenToolbarsManager.Tools[menuItemKey].SharedProps.Enabled = visible && enable;
        }

        public bool IsMenuItemVisble(string menuItemKey)
        {
            return BeheerBestandenToolbarsManager.Tools[menuItemKey].SharedProps.Visible;
        }

        public bool IsMenuItemEnabled(string menuItemKey)
        {
            return BeheerBestandenToolbarsManager.Tools[menuItemKey].SharedProps.Enabled;
        }

        /// <summary>
        /// The shorter overloads fill in no group start, no shortcut and no images, and all of them
        /// end in the full overload.
        /// </summary>
        public bool VoegMenuItemToe(string popupMenuKey, string menuItemKey,
                        string caption, string tooltip, bool enabled)
        {
            return VoegMenuItemToe(popupMenuKey, menuItemKey, caption, tooltip, enabled,
                         false, Shortcut.None, null, null);
        }

        public bool VoegMenuItemToe(string popupMenuKey, string menuItemKey,
                        string caption, string tooltip, bool enabled, bool asNewGroup)
        {
            return VoegMenuItemToe(popupMenuKey, menuItemKey, caption, tooltip, enabled,
                         asNewGroup, Shortcut.None, null, null);
        }

        public bool VoegMenuItemToe(string popupMenuKey, string menuItemKey,
                        string caption, string tooltip, bool enabled, bool asNewGroup, Shortcut shortcut)
        {
            return VoegMenuItemToe(popupMenuKey, menuItemKey, caption, tooltip, enabled,
                         asNewGroup, shortcut, null, null);
        }

        public bool VoegMenuItemToe(string popupMenuKey, string menuItemKey,
                        string caption, string tooltip, bool enabled, bool asNewGroup,
                        Shortcut shortcut, Bitmap? img16x16, Bitmap? img32x32)
        {
            // A null or empty popup key adds the item to the file context menu.
            if (string.IsNullOrEmpty(popupMenuKey))
                popupMenuKey = CMNU_BESTAND;

            // Returns true on every path that does not throw. A failed add shows up as an
            // exception, not as false.
            var buttonTool = new ButtonTool(menuItemKey);
            buttonTool.SharedPropsInternal.Caption = caption;
            buttonTool.SharedPropsInternal.ToolTipText = tooltip;
            if (img16x16 != null)
            {
                var appearance = new Infragistics.Win.Appearance();
                appearance.Image = img16x16;
                buttonTool.SharedPropsInternal.AppearancesSmall.Appearance = appearance;
            }
            if (img32x32 != null)
            {
                var appearance = new Infragistics.Win.Appearance();
                appearance.Image = img32x32;
                buttonTool.SharedPropsInternal.AppearancesLarge.Appearance = appearance;
            }

            buttonTool.SharedProps.Shortcut = shortcut;

            // The tool must be in the manager's Tools before it can be placed in a popup; a key
            // that already exists or an unknown popup key throws.
            BeheerBestandenToolbarsManager.Tools.Add(buttonTool);
            var popupMenuTool = (PopupMenuTool)BeheerBestandenToolbarsManager.Tools[popupMenuKey];
            popupMenuTool.Tools.Add(buttonTool);
            // IsFirstInGroup is set on the instance inside this popup, so the same tool placed in
            // another menu keeps its own grouping.
            popupMenuTool.Tools[menuItemKey].InstanceProps.IsFirstInGroup = asNewGroup;

            return true;
        }

        /// <summary>
        /// Writes each Heeft flag to its tool as both visibility and enabled state. It then
        /// attaches evh to every tool in the manager, including the popup tools, in addition to the
        /// manager-level handler wired in InitializeComponent. Calling it twice attaches evh twice,
        /// so each click then reaches evh twice.
        /// </summary>
        public virtual void MaakDefaultMenu(ToolClickEventHandler evh)
        {
            BeheerBestandenToolbarsManager.Tools[CMNU_BESTAND_IMPORTEREN].SharedProps.Enabled = HeeftImporterenMenu;
            BeheerBestandenToolbarsManager.Tools[CMNU_BESTAND_IMPORTEREN].SharedProps.Visible = HeeftImporterenMenu;

            BeheerBestandenToolbarsManager.Tools[CMNU_BESTAND_EXPORTEREN].SharedProps.Enabled = HeeftExporterenMenu;
            BeheerBestandenToolbarsManager.Tools[CMNU_BESTAND_EXPORTEREN].SharedProps.Visible = HeeftExporterenMenu;

            BeheerBestandenToolbarsManager.Tools[CMNU_BESTAND_STRUCTUUR_NIEUW].SharedProps.Enabled = HeeftNieuwMenu;
            BeheerBestandenToolbarsManager.Tools[CMNU_BESTAND_STRUCTUUR_NIEUW].SharedProps.Visible = HeeftNieuwMenu;

            BeheerBestandenToolbarsManager.Tools[CMNU_BESTAND_OPENEN].SharedProps.Enabled = HeeftOpenenMenu;
            BeheerBestandenToolbarsManager.Tools[CMNU_BESTAND_OPENEN].SharedProps.Visible = HeeftOpenenMenu;

            BeheerBestandenToolbarsManager.Tools[CMNU_BESTAND_OPENEN_ALS_REFERENTIE].SharedProps.Enabled = HeeftOpenenAlsReferentieMenu;
            BeheerBestandenToolbarsManager.Tools[CMNU_BESTAND_OPENEN_ALS_REFERENTIE].SharedProps.Visible = HeeftOpenenAlsReferentieMenu;

            BeheerBestandenToolbarsManager.Tools[CMNU_BESTAND_STRUCTUUR_KOPIEREN].SharedProps.Enabled = HeeftKopierenMenu;
            BeheerBestandenToolbarsManager.Tools[CMNU_BESTAND_STRUCTUUR_KOPIEREN].SharedProps.Visible = HeeftKopierenMenu;

            BeheerBestandenToolbarsManager.Tools[CMNU_BESTAND_STRUCTUUR_PLAKKEN].SharedProps.Enabled = HeeftPlakkenMenu;
            BeheerBestandenToolbarsManager.Tools[CMNU_BESTAND_STRUCTUUR_PLAKKEN].SharedProps.Visible = HeeftPlakkenMenu;

            BeheerBestandenToolbarsManager.Tools[CMNU_BESTAND_STRUCTUUR_HERNOEMEN].SharedProps.Enabled = HeeftHernoemenMenu;
            BeheerBestandenToolbarsManager.Tools[CMNU_BESTAND_STRUCTUUR_HERNOEMEN].SharedProps.Visible = HeeftHernoemenMenu;

            BeheerBestandenToolbarsManager.Tools[CMNU_BESTAND_STRUCTUUR_VERWIJDEREN].SharedProps.Enabled = HeeftVerwijderenMenu;
            BeheerBestandenToolbarsManager.Tools[CMNU_BESTAND_STRUCTUUR_VERWIJDEREN].SharedProps.Visible = HeeftVerwijderenMenu;

            BeheerBestandenToolbarsManager.Tools[CMNU_BESTAND_STRUCTUUR_CONTROLEREN].SharedProps.Enabled = HeeftMapControlerenMenu;
            BeheerBestandenToolbarsManager.Tools[CMNU_BESTAND_STRUCTUUR_CONTROLEREN].SharedProps.Visible = HeeftMapControlerenMenu;

            BeheerBestandenToolbarsManager.Tools[CMNU_BESTAND_CONVERTEREN].SharedProps.Enabled = HeeftBestandConverteren;
            BeheerBestandenToolbarsManager.Tools[CMNU_BESTAND_CONVERTEREN].SharedProps.Visible = HeeftBestandConverteren;

            BeheerBestandenToolbarsManager.Tools[CMNU_STRUCTUUR_CONVERTEREN].SharedProps.Enabled = HeeftFolderConverteren;
            BeheerBestandenToolbarsManager.Tools[CMNU_STRUCTUUR_CONVERTEREN].SharedProps.Visible = HeeftFolderConverteren;

            BeheerBestandenToolbarsManager.Tools[CMNU_BESTAND_STRUCTUUR_EXPORTEREN].SharedProps.Enabled = HeeftMapExporterenMenu;
            BeheerBestandenToolbarsManager.Tools[CMNU_BESTAND_STRUCTUUR_EXPORTEREN].SharedProps.Visible = HeeftMapExporterenMenu;

            // Koppel de ToolClick eventhendler aan alle Buttons
            for (var i = 0; i < _BeheerBestandenToolbarsManager.Tools.Count; i++)
            {
                _BeheerBestandenToolbarsManager.Tools[i].ToolClick += evh;
            }
        }

        protected void KolommenInstellen(EKolom[] kolommen)
        {
            // An empty array keeps the current columns.
            if (kolommen.Length != 0)
                m_Kolommen = kolommen;
        }

        protected void KolomBreedte(EKolom kolom, int breedte)
        {
            KolomEigenschap(kolom, breedte, null);
        }

        protected void KolomEigenschap(EKolom kolom, int breedte, string titel)
        {
        }

        /// <summary>
        /// Counts the configured columns in m_Kolommen, not the view's columns. ToonBestandenLijst
        /// sizes each subitem array with this value, and VergelijkListviewItems compares one fewer
        /// subitems.
        /// </summary>
        private int AantalKolommen()
        {
            return m_Kolommen.Length;
        }

        private bool TestSchrijvenAutorisatie()
        {
            var authorized = true;

            // Only the insert contexts need write permission, checked against the group context;
            // in all other contexts writing is allowed.
            if (this.m_MapContext == EMapContext.GroepInvoegen ||
               this.m_MapContext == EMapContext.GroepInvoegen_Referentie)
            {
                var autorisatiecontext = EMapContext.Groep;
                // melding is false so the generic rights message is not shown, and only the
                // formatted message naming the directory appears.
                if (!IsGebruikerGeautoriseerd(m_Directory, autorisatiecontext, false))
                {
                    authorized = false;
                    var bericht = string.Format(ProjectResources.BRB0771, ProjectResources.BRB0772, m_Directory);
                    ToonMeldingStr(bericht);
                }
            }

            return authorized;
        }

        private EDLStatus GeefStatus(UltraListViewItem lvi)
        {
            var status = EDLStatus.StatusVrij;

            // The passed item is ignored; the status comes from the active item, looked up by its
            // text; with no active item or no match it is free.
            if (_ListView.ActiveItem == null)
                return status;

            var index = m_DirectoryLijst.ZoekIdent(_ListView.ActiveItem.Text);
            if (index >= 0)
                status = m_DirectoryLijst.Status(index);

            return status;
        }

        public virtual void SetMenuStatus()
        {
            // Inside a focused list that keeps status, copy, paste and delete follow the active
            // file's lock state and New is hidden; the folder settings below apply only outside
            // that case.
            if (_ListView.Focused && m_DirectoryLijst.HeeftStatus())
            {
                var setVisible = false;
                var setEnabled = false;
                // With no active item, or an active item with index -1, copy, paste and delete
                // keep their current state, and only New is changed.
                if ((_ListView.ActiveItem?.Index ?? -1) != -1)
                {
                    var enabled = true;
                    var fileStatus = GeefStatus(_ListView.ActiveItem);
                    // Opened, reader and in-use files disable the three actions. Free, loaded,
                    // expired and any other status enable them.
                    if (fileStatus == EDLStatus.StatusGeopend || fileStatus == EDLStatus.StatusLezer || fileStatus == EDLStatus.StatusInGebruik)
                    {
                        enabled = false;
                    }

                    // The three items are only written when delete differs from the target state,
                    // so delete being in step is used to mean all three are.
                    if (BeheerBestandenToolbarsManager.Tools[CMNU_BESTAND_STRUCTUUR_VERWIJDEREN].SharedProps.Enabled != enabled)
                    {
                        BeheerBestandenToolbarsManager.Tools[CMNU_BESTAND_STRUCTUUR_PLAKKEN].SharedProps.Enabled = enabled;
                        BeheerBestandenToolbarsManager.Tools[CMNU_BESTAND_STRUCTUUR_KOPIEREN].SharedProps.Enabled = enabled;
                        BeheerBestandenToolbarsManager.Tools[CMNU_BESTAND_STRUCTUUR_VERWIJDEREN].SharedProps.Enabled = enabled;
                    }
                }

                SetMenuStatus(CMNU_BESTAND_STRUCTUUR_NIEUW, setVisible, setEnabled);
                return;
            }

            // UpdateContextMenuFolder must run before the convert-folder line, so
            // HeeftFolderConverteren holds the storage-based value when it is applied.
            UpdateContextMenuFolder();

            SetMenuStatus(CMNU_BESTAND_STRUCTUUR_KOPIEREN, HeeftKopierenMenu, HeeftKopierenMenu);
            SetMenuStatus(CMNU_BESTAND_STRUCTUUR_PLAKKEN, HeeftPlakkenMenu, HeeftPlakkenMenu);
            SetMenuStatus(CMNU_BESTAND_STRUCTUUR_NIEUW, HeeftNieuwMenu, HeeftNieuwMenu);
            SetMenuStatus(CMNU_BESTAND_STRUCTUUR_HERNOEMEN, HeeftHernoemenMenu, HeeftHernoemenMenu);
            SetMenuStatus(CMNU_BESTAND_STRUCTUUR_VERWIJDEREN, HeeftVerwijderenMenu, HeeftVerwijderenMenu);
            // Move, release, check and repair are always hidden and disabled in this branch,
            // whatever a caller set before.
            SetMenuStatus(CMNU_BESTAND_VERPLAATSEN, false, false);
            SetMenuStatus(CMNU_BESTAND_VRIJGEVEN, false, false);
            SetMenuStatus(CMNU_BESTAND_CONTROLEREN, false, false);
            SetMenuStatus(CMNU_BESTAND_REPAREREN, false, false);
            SetMenuStatus(CMNU_BESTAND_STRUCTUUR_CONTROLEREN, HeeftMapControlerenMenu, HeeftMapControlerenMenu);
            SetMenuStatus(CMNU_BESTAND_CONVERTEREN, HeeftBestandConverteren, HeeftBestandConverteren);
            SetMenuStatus(CMNU_STRUCTUUR_CONVERTEREN, HeeftFolderConverteren, HeeftFolderConverteren);
            SetMenuStatus(CMNU_BESTAND_STRUCTUUR_EXPORTEREN, HeeftMapExporterenMenu, HeeftMapExporterenMenu);
        }

        /// <summary>
        /// enabled defaults to false, so a call that passes only visible true shows a greyed-out
        /// item.
        /// </summary>
        public void SetMenuStatus(string key, bool visible, bool enabled = false)
        {
            var tool = BeheerBestandenToolbarsManager.Tools[key];
            if (tool != null)
            {
                tool.SharedProps.Visible = visible;
                // A hidden item is always disabled.
                if (!visible)
                    enabled = false;

                tool.SharedProps.Enabled = enabled;
            }
        }

        /// <summary>
        /// Sets the caption through SharedProps, so every instance of the tool in both popups shows
        /// the new text.
        /// </summary>
        public void SetMenuText(string key, string text)
        {
            var tool = BeheerBestandenToolbarsManager.Tools[key];
            if (tool != null)
            {
                tool.SharedProps.Caption = text;
            }
        }

        /// <summary>
        /// Rebuilds the view from m_DirectoryLijst. It creates one item per entry, swaps the items
        /// in, and then uses VergelijkListviewItems to choose between a full redraw with focus
        /// reset and only reselecting the focus item. focusIndex is a list index as returned by
        /// ZoekIdent.
        /// </summary>
        private void ToonBestandenLijst(int focusIndex)
        {
            var collection = _ListView.Items;
            var aantal = m_DirectoryLijst != null ? m_DirectoryLijst.Aantal() : 0;
            // On an empty list the view is cleared and the delegate is still invoked, so the owner
            // can update its state before returning early.
            if (aantal == 0)
            {
                _ListView.Items.Clear();
                m_BeheerBestandenDlgte?.Invoke();
                return;
            }

            UltraListViewItem lviFocus = null;
            // One slot per entry, so lvis[i] holds the item for list index i, matching the Tag set
            // below.
            var lvis = new UltraListViewItem[aantal];

            var naam = string.Empty;
            // These flags accumulate over all rows. Once a row sets one, it stays true for the
            // rest of the build and the alignment below is applied for every later row.
            var hasSubItemImage = false;
            var hasAligmentBedrag = false;
            var hasAligmentUuren = false;

            for (var i = 0; i < aantal; i++)
            {
                UltraListViewItem lvi;

                // With details, the columns in m_Kolommen decide the item text and subitems.
                // Without details, only the name is shown, with the first small image.
                if (m_DirectoryLijst.Details)
                {
                    // z is the position of kol in m_Kolommen. A column at position z > 0 goes into
                    // subitem slot z - 1.
                    var z = 0;

                    // sublv_items has one slot per column while only columns after the first go
                    // into it; the first column's value becomes the item text and the last slot is
                    // left empty.
                    var sublv_items = new UltraListViewSubItem[AantalKolommen()];

                    foreach (var kol in m_Kolommen)
                    {
                        var lvsub = new UltraListViewSubItem();

                        switch (kol)
                        {
                            case EKolom.Naam:
                                var value = m_DirectoryLijst.Naam(i);
                                // In the reference cost files context a Name column that is not
                                // first goes into a subitem; otherwise the name is the item text.
                                if (m_MapContext == EMapContext.ReferentieKostenbestanden && z != 0)
                                {
                                    value = m_DirectoryLijst.Naam(i);
                                    lvsub.Value = value;
                                    sublv_items[z - 1] = lvsub;
                                }
                                else
                                {
                                    naam = value;
                                }
                                break;

                            case EKolom.Status:
                                // Status is shown as an image only. In-use and reader share image
                                // 1, opened uses 2 and loaded uses 3. Free and any other status
                                // leave the subitem without an image.
                                switch (m_DirectoryLijst.Status(i))
                                {
                                    case EDLStatus.StatusGeopend:
                                        lvsub.Appearance.Image = il16x.Images[2];
                                        break;

                                    case EDLStatus.StatusInGebruik:
                                    case EDLStatus.StatusLezer:
                                        lvsub.Appearance.Image = il16x.Images[1];
                                        break;

                                    case EDLStatus.StatusGeladen:
                                        lvsub.Appearance.Image = il16x.Images[3];
                                        break;

                                    default:
                                        break;
                                }
                                hasSubItemImage = true;
                                lvsub.Value = string.Empty;
                                // The Status column is written at z - 1 and so must never be the
                                // first column, or this throws IndexOutOfRange.
                                sublv_items[z - 1] = lvsub;
                                break;

                            case EKolom.Omschrijving:
                                value = m_DirectoryLijst.Oms(i);
                                lvsub.Value = value;
                                if (z == 0)
                                    naam = value;
                                else
                                    sublv_items[z - 1] = lvsub;
                                break;

                            case EKolom.Datum:
                                value = m_DirectoryLijst.DatumToonbaar(i);
                                lvsub.Value = value;
                                if (z == 0)
                                    naam = value;
                                else
                                    sublv_items[z - 1] = lvsub;
                                break;

                            case EKolom.Type:
                            case EKolom.Bedrag:
                            case EKolom.Uren:
                                // Type, Amount and Hours are read by their enum name through
                                // Gegeven, so the list must know each name as a field key. These
                                // columns always go into a subitem slot.
                                value = m_DirectoryLijst.Gegeven(kol.ToString(), i);
                                if (!hasAligmentBedrag)
                                    hasAligmentBedrag = kol == EKolom.Bedrag;
                                if (!hasAligmentUuren)
                                    hasAligmentUuren = kol == EKolom.Uren;

                                lvsub.Value = value;
                                sublv_items[z - 1] = lvsub;
                                break;

                            case EKolom.Code:
                                value = m_DirectoryLijst.Code(i);
                                // Outside the reference cost files context a Code column that is
                                // not first is a subitem; in that context, or as first column, the
                                // code becomes the item text.
                                if (m_MapContext != EMapContext.ReferentieKostenbestanden && z != 0)
                                {
                                    lvsub.Value = value;
                                    sublv_items[z - 1] = lvsub;
                                }
                                else
                                {
                                    naam = value;
                                }
                                break;
                        }
                        z++;
                    }

                    // The first column's value becomes the item text, and sublv_items fills the
                    // subitem columns in m_Kolommen order.
                    lvi = new UltraListViewItem(naam, sublv_items);
                    // Large images are requested only in the LargeIcon view. GetListviewitemImage
                    // picks the image by list index.
                    var largeImage = _Weergave == UltraListViewStyle.LargeIcon;
                    lvi.Appearance.Image = GetListviewitemImage(i, largeImage);

                    if (m_MapContext != EMapContext.ReferentieKostenbestanden)
                    {
                        // Alignment is set on the view's subitem columns, not on the item, so once
                        // a flag is true it is applied again for each following row.
                        if (hasSubItemImage)
                            _ListView.SubItemColumns[0].SubItemAppearance.ImageHAlign = HAlign.Center;
                        // Subitem column positions 4 and 5 are fixed here; they align Amount and
                        // Hours only when the column order puts them at those positions.
                        if (hasAligmentBedrag)
                            _ListView.SubItemColumns[4].SubItemAppearance.TextHAlign = HAlign.Right;
                        if (hasAligmentUuren)
                            _ListView.SubItemColumns[5].SubItemAppearance.TextHAlign = HAlign.Right;
                    }
                }
                else
                {
                    lvi = new UltraListViewItem(m_DirectoryLijst.Naam(i));
                    // Without details the key becomes the value; VergelijkListviewItems then
                    // compares only image and text because the column count is 0.
                    lvi.Value = lvi.Key;
                    lvi.Appearance.Image = il16x.Images[0];
                }

                // The tag holds the index in m_DirectoryLijst; every later lookup of location,
                // status or date uses it, so it must stay in step with the list.
                lvi.Tag = i;
                if (i == focusIndex)
                    lviFocus = lvi;

                lvis[i] = lvi;
            }

            // The items are first replaced without BeginUpdate; the comparison below then uses the
            // old collection reference to decide whether a full redraw with focus reset is needed.
            _ListView.Items.Clear();
            _ListView.Items.AddRange(lvis);
            // VergelijkListviewItems returns false for an empty old collection, so the first fill
            // always takes the full path and activates an item.
            if (!VergelijkListviewItems(collection, lvis))
            {
                _ListView.BeginUpdate();
                _ListView.Items.Clear();
                _ListView.Items.AddRange(lvis);
                if (lviFocus == null)
                    lviFocus = _ListView.Items[0];
                lviFocus.Activate();
                _ListView.SelectedItems.Add(lviFocus);
                lviFocus.BringIntoView();
                _ListView.EndUpdate();
            }
            else if (lviFocus != null)
            {
                lviFocus.Activate();
                _ListView.SelectedItems.Add(lviFocus);
            }
        }

        // Vergelijk om te zien of refresher noodzakelijk is.
        private bool VergelijkListviewItems(UltraListViewItemsCollection oudeCollection, UltraListViewItem[] nieuweListViewItems)
        {
            // Any difference in count, text, image or compared subitem text returns false. True
            // means every old item has a new item with the same tag and identical display.
            if (oudeCollection == null ||
                 oudeCollection.Count == 0 ||
                 nieuweListViewItems == null ||
                 (nieuweListViewItems.Length != oudeCollection.Count))
                return false;

            // Column 0 is the item text, so only AantalKolommen() - 1 subitems are compared; with
            // columns Name and Date that is one subitem.
            var totaalKolommen = m_DirectoryLijst.Details ? (AantalKolommen() - 1) : 0;

            // Each old item searches all new items for its tag, so the work grows with the square
            // of the row count. With 200 rows that is up to 40000 tag checks.
            for (var i = oudeCollection.Count - 1; i >= 0; i--)
            {
                var oudeListviewItem = oudeCollection[i];
                UltraListViewItem? nieuweListviewItem = null;

                // Items are matched by their list index in the tag rather than by position, so
                // equal content in the same order counts as unchanged.
                if (oudeListviewItem.Tag is not int oudIndex)
                {
                    return false;
                }

                for (var j = nieuweListViewItems.Length - 1; j >= 0; j--)
                {
                    if (nieuweListViewItems[j].Tag is int nieuwIndex && nieuwIndex == oudIndex)
                    {
                        nieuweListviewItem = nieuweListViewItems[j];
                        break;
                    }
                }

                if (nieuweListviewItem == null)
                {
                    return false;
                }

                // Images are compared by reference; status images come from the same image list,
                // so a status change shows up as a different image.
                if (oudeListviewItem.Appearance.Image != nieuweListviewItem.Appearance.Image ||
                    string.Compare(oudeListviewItem.Text, nieuweListviewItem.Text, StringComparison.Ordinal) != 0)
                {
                    return false;
                }

                for (var j = totaalKolommen - 1; j >= 0; j--)
                {
                    // A subitem count below j means an older item had fewer columns, and the full
                    // refresh path is taken.
                    if (oudeListviewItem.SubItems.Count < j)
                    {
                        return false;
                    }

                    var oudeSub = oudeListviewItem.SubItems[j];
                    var nieuweSub = nieuweListviewItem.SubItems[j];

                    if (oudeSub == null || nieuweSub == null || string.Compare(oudeSub.Text, nieuweSub.Text, StringComparison.Ordinal) != 0)
                        return false;
                }
            }

            return true;
        }

        public void ToonBestanden()
        {
            ToonBestanden(null);
        }

        /// <summary>
        /// The name is looked up with ZoekIdent, so passing a name keeps or moves focus to that
        /// entry after the list has changed.
        /// </summary>
        public void ToonBestanden(string naam)
        {
            if (naam == null)
            {
                // Falls back from the active item to the first selected one. Unlike GeefBestand it
                // does not fall back to the first item, so with no selection the focus index stays
                // -1.
                var lvi = _ListView.ActiveItem;
                if (lvi == null)
                    if (_ListView.SelectedItems.Count > 0)
                        lvi = _ListView.SelectedItems[0];
                if (lvi != null)
                    naam = lvi.Text;
            }


            var focusIndex = -1;
            // A null name gives focus index -1, so ToonBestandenLijst falls back to the first item
            // when it redraws.
            if (naam != null)
                focusIndex = m_DirectoryLijst.ZoekIdent(naam);

            ToonBestandenLijst(focusIndex);
        }

        /// <summary>
        /// The public overloads pass prjId -1, so they reload either with a path or with no
        /// arguments. A non-null pad replaces m_Directory before anything is reloaded, so later
        /// paste, drop and rights checks use the new folder.
        /// </summary>
        private void Verversen(bool blistview, bool btreeview, int prjId, string pad, string bestandsnaam)
        {
            // No refresh during delete, paste or other edits; the caller refreshes once m_Bewerk
            // is reset.
            if (m_Bewerk)
                return;

            using (var loper = new BZandloper())
            {

                if (pad != null)
                    m_Directory = pad;

                if (blistview)
                {
                    if (m_DirectoryLijst != null)
                    {
                        // A project id of 0 or higher refreshes only lists that implement
                        // IBegrotingenLijst; other lists then stay as they are.
                        if (prjId >= 0)
                        {
                            var lijst = m_DirectoryLijst as IBegrotingenLijst;
                            if (lijst != null)
                                lijst.Verversen(prjId);
                        }
                        else if (pad != null)
                            m_DirectoryLijst.Verversen(pad);
                        else
                            m_DirectoryLijst.Verversen();
                    }

                    // The reload comes before the redraw, and ToonBestanden then puts focus on
                    // bestandsnaam, or on the current active or selected item when it is null.
                    if (bestandsnaam != null)
                        ToonBestanden(bestandsnaam);
                    else
                        ToonBestanden(null);
                }

                if (btreeview)
                {
                    if (m_TreeDir != null)
                    {
                        m_TreeDir.Verversen(true);
                    }
                }
            }
        }

        public void Verversen(bool blistview, bool btreeview, string bestandsnaam)
        {
            Verversen(blistview, btreeview, -1, null, bestandsnaam);
        }

        public void Verversen(bool blistview)
        {
            Verversen(blistview, false, -1, null, null);
        }

        public void Verversen(bool blistview, bool btreeview)
        {
            Verversen(blistview, btreeview, -1, null, null);
        }

        public void Verversen(string pad, bool blistview, bool btreeview)
        {
            Verversen(blistview, btreeview, -1, pad, null);
        }

        protected virtual void ForceerVerversen()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Designer loads stop after the base call, so the application service is not queried
            // at design time.
            if (this.IsInDesignMode())
                return;

            // The authorisation step runs only at run time and only when authorisation is enabled.
            if (_applicatie.AutorisatieInGebruik)
            {
                Authoriseer();
            }
        }

        /// <summary>
        /// Starts in-place editing of the active item. The edit then passes through the
        /// entered-edit handler, ListViewItemWordtGewijzigd and ListViewItemIsGewijzigd, in that
        /// order.
        /// </summary>
        protected void LVI_Hernoemen()
        {
            if (_ListView.ActiveItem != null)
            {
                var index = _ListView.ActiveItem.Index;
                if (index != -1)
                {
                    _ListView.Items[index].BeginEdit();
                }
            }
        }

        // Bedoeld voor multi-select in de pagina
        protected void LVI_Verwijderen()
        {
            // m_Bewerk is set while deleting so that Verversen and the Layout handler do not
            // rebuild the list halfway; every return path below resets it.
            m_Bewerk = true;

            var it_items = _ListView.SelectedItems;
            if (it_items.Count <= 0)
            {
                m_Bewerk = false;
                return;
            }

            // Neem de selecterende items en sorteer ze in volgorde van positie, start vanachter af omdat
            // verwijderen een andere positie bepaling geeft bij meer-selectie.
            var keys = new List<int>();
            foreach (UltraListViewItem it in it_items)
            {
                // Tags are list indices, so keys holds positions in m_DirectoryLijst, not
                // positions in the view.
                keys.Add((int)it.Tag);
            }

            // Sorts row indices descending so deleting one row never shifts the index of a row
            // still waiting; with selected tags 2, 7 and 4 the order becomes 7, 4, 2.
            keys.Sort((int x, int y) => { return y - x; });

            // The view position of the first selected item is stored before anything is removed,
            // so the active item can be restored to the same place afterwards.
            var index = _ListView.Items.IndexOf(it_items[0]);

            // The caption names the first selected item. With several items the question shows
            // only their count.
            var bestandsnaam = it_items[0].Text;
            var caption = ProjectResources.BRBeheerBestanden0 + " : " + bestandsnaam;
            string message;
            if (it_items.Count == 1)
                message = BestandVerwijderenVraagBevestiging();
            else
                message = string.Format(ProjectResources.BRBeheerBestandenX, it_items.Count);
            // No is the default button, so pressing Enter on the question keeps the files.
            if (MessageBox.Show(this, message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
            {
                m_Bewerk = false;
                return;
            }

            // The BestandenLijst check comes first, so a BucBeheerKopvoet whose list is of another
            // type goes through the generic loop below.
            if (m_DirectoryLijst is BestandenLijst)
            {
                // A BucBeheerKopvoet deletes through its own Verwijderen per file name; names are
                // gathered first because each removal can change the list indices.
                if (this is BucBeheerKopvoet)
                {
                    var kopvoet_str = this as BucBeheerKopvoet;
                    var fileName = new List<string>();

                    foreach (var key in keys)
                    {
                        fileName.Add(m_DirectoryLijst.Naam(key));
                    }
                    foreach (var file in fileName)
                    {
                        // m_Bewerk is reset before each call so the refresh inside the derived
                        // Verwijderen is not suppressed.
                        m_Bewerk = false;
                        kopvoet_str.Verwijderen(file);
                    }
                    // Returns without the wait cursor, status bar or view removal below. m_Bewerk
                    // is left false from the last iteration.
                    return;
                }
            }

            using (var loper = new BZandloper())
            {
                var success = false;
                _bucStatusbar.UpdateValue(10);
                var i = 1;
                var aantal = it_items.Count;

                var deleted = new List<int>();

                _bucStatusbar.StatusbarMsg(ProjectResources.BRA0159916);
                // After the descending sort the last key is the lowest index; only that final
                // deletion gets an OK-only error box, the others ask whether to go on.
                var lastItemIndex = keys[keys.Count - 1];

                foreach (var key in keys)
                {
                    // Entries that are not free are skipped unless their status is invalid or
                    // expired, so invalid or expired entries can still be removed.
                    if (m_DirectoryLijst.HeeftStatus()) //Let op! Gebruikt indexnr van BucNaast
                    {
                        // This first read shows the lock message for a locked entry, so the user
                        // sees why it is skipped. The second read below is silent.
                        var lijstStatus = GeefLijstStatus(key, true);
                        if (lijstStatus != EDLStatus.StatusVrij)
                        {
                            // The key is a list index, so the status is read from the list
                            // directly.
                            var status = GeefLijstStatus(key, false);
                            if (status != EDLStatus.StatusInvalide && status != EDLStatus.StatusVervallen)
                                continue;
                        }
                    }

                    // The location is read before deletion so the error messages can still name
                    // the entry after a failure.
                    var locatie = m_DirectoryLijst.Locatie(key);
                    try
                    {
                        // Periodic refresh and backup copying are switched off for each single
                        // removal and switched back on in the finally block, even when the removal
                        // throws.
                        BClient.s_PeriodiekVerversen_IsAan = false;
                        _reserveKopieService.IsAan = false;
                        m_DirectoryLijst.Verwijderen(key);
                        // i counts successful deletions only, so the bar shows removed entries out
                        // of all selected ones.
                        _bucStatusbar.UpdateValue(i++, aantal);
                        success = true;
                        deleted.Add(key);
                        // continue leaves the try block, but the finally block still switches
                        // refresh and backup copying back on before the next key.
                        continue;
                    }
                    catch (Exception exc)
                    {
                        _logger.LogExceptionWithMessage(exc);
                        // Lock and timeout errors while writing to SQL Server get an extra box
                        // with the raw message before the continue-or-stop question.
                        if (exc is TalviNix.Data.Exceptions.RecordlockBijSchrijvenNaarSqlServerException || exc is TalviNix.Data.Exceptions.TimeoutVerlopenBijSchrijvenNaarSqlServerException)
                        {
                            MessageBox.Show(exc.Message, _applicatie.Naam, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }

                        var excMsg = exc.Message;
                        // When the lowest-index entry fails there is nothing left to continue
                        // with, so only an OK message is shown.
                        if (key == lastItemIndex)
                        {
                            message = string.Format(ProjectResources.BRB0470, locatie, excMsg);
                            MessageBox.Show(this, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        else
                        {
                            message = string.Format(ProjectResources.BRB0469, locatie, excMsg);
                            // Answering No stops the loop; items already deleted stay deleted and
                            // are still removed from the view below.
                            if (MessageBox.Show(this, message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                                break;
                        }
                    }
                    finally
                    {
                        BClient.s_PeriodiekVerversen_IsAan = true;
                        _reserveKopieService.IsAan = true;
                    }
                    // Reached only after a failed deletion, because a successful one continues
                    // inside the try block.
                    BZandloper.Herstellen();
                }

                foreach (UltraListViewItem it in it_items)
                {
                    // Only items whose tag is in the deleted list leave the view; skipped or
                    // failed items stay visible.
                    if (deleted.IndexOf((int)it.Tag) >= 0)
                    _ListView.Items.Remove(it);
                }

                _bucStatusbar.StatusbarMsg(String.Empty);
                _bucStatusbar.UpdateValue(-1);
                m_Bewerk = false;
                // The refresh runs only after m_Bewerk is cleared, otherwise the private Verversen
                // would return at once.
                if (success)
                    Verversen(true, false);

                // Zet de actieve af naar het hoogst genomen item uit de lijst, anders
                // bij verwijderen van het eerste item in de lijst krijg je zoeken naar item 0)
                var count = _ListView.Items.Count;
                if (count > 0)
                {
                    // If the removed items were at the end, the active item is clamped to the last
                    // one; with 5 items left and a stored position of 7 it becomes position 4.
                    var active = index >= count ? count - 1 : index;
                    _ListView.ActiveItem = _ListView.Items[active];
                    _ListView.SelectedItems.Clear();
                    _ListView.SelectedItems.Add(_ListView.ActiveItem);
                }
            }
        }

        /// <summary>
        /// Derived classes override this to change the question shown when a single item is
        /// deleted.
        /// </summary>
        protected virtual string BestandVerwijderenVraagBevestiging()
        {
            return ProjectResources.BRBeheerBestanden1;
        }

        /// <summary>
        /// Puts the storage locations of the selected entries, not their display names, on the
        /// clipboard as a FileDrop list, in the order of the selection collection.
        /// </summary>
        public void ClipboardNodeToClipb()
        {
            using (var loper = new BZandloper())
            {
                var lvis = _ListView.SelectedItems;
                var files = new string[lvis.Count];
                var i = 0;
                foreach (UltraListViewItem lvi in lvis)
                {
                    var locatie = m_DirectoryLijst.Locatie((int)lvi.Tag);
                    files[i++] = locatie;
                }

                _clipboardManager.Schrijven(DataFormats.FileDrop, files);
            }
        }

        public void ClipboardClipbToNode()
        {
            m_Bewerk = true;
            var map = IoC.Resolve<IMap>(ConfiguratieHelper.DefaultDatabaseType);
            var succes = false;
            using (var loper = new BZandloper())
            {
                // In the copy loop, files that no longer exist stop the wait cursor and are
                // reported per file; an unknown destination type throws and leaves m_Bewerk set.
                var iData = Clipboard.GetDataObject();
                // Clipboard content that is not a file list, or a FileDrop that is not a string
                // array, is ignored without a message. m_Bewerk is still reset and nothing is
                // refreshed.
                if (iData.GetDataPresent(DataFormats.FileDrop))
                {
                    var files = iData.GetData(DataFormats.FileDrop) as string[];
                    if (files != null)
                    {
                        // Without folder rights nothing is pasted and a message is shown.
                        if (!IsGebruikerGeautoriseerd(m_Directory, EMapContext.Groep, true))
                        {
                            m_Bewerk = false;
                            return;
                        }

                        var aantalMislukt = 0;
                        _bucStatusbar.UpdateValue(0);

                        var filesCount = files.Length;
                        _bucStatusbar.StatusbarMsg(ProjectResources.BRA01592110);
                        var n = 1;

                        foreach (var file in files)
                        {
                            // The bar advances before the empty-name check, so skipped empty names
                            // still count as progress.
                            _bucStatusbar.UpdateValue(n++, filesCount);

                            if (string.IsNullOrEmpty(file))
                            {
                                continue;
                            }

                            // A unique name is made per file, so pasting into the same folder
                            // never overwrites.
                            var destFile = map.MaakUniekbestand(m_Directory, Path.GetFileName(file));
                            // The destination type comes from the list, not from the file, so
                            // every pasted file is handled the same way.
                            var bestemming = m_DirectoryLijst.LocatieType();
                            if (ELocatieType.Document == bestemming)
                            {
                                var exceptionMsg = string.Empty;
                                if (map.DocumentBestaat(file, out exceptionMsg))
                                {
                                    map.DocumentKopieer(file, destFile, false);
                                    succes = true;
                                }
                                else
                                {
                                    // Missing sources in Document or Map storage are reported at
                                    // once, one box per file, and are not counted in
                                    // aantalMislukt. The closing summary box therefore reflects
                                    // only table storage failures.
                                    MessageBox.Show(ProjectResources.BRB0472, file);
                                    BZandloper.Herstellen();
                                }
                            }
                            else if (ELocatieType.Map == bestemming)
                            {
                                if (map.MapBestaat(file))
                                {
                                    map.MapKopieer(file, destFile, null);
                                    succes = true;
                                }
                                else
                                {
                                    MessageBox.Show(ProjectResources.BRB0472, file);
                                    BZandloper.Herstellen();
                                }
                            }
                            else if (ELocatieType.Tabel == bestemming)
                            {
                                var exceptionMsg = string.Empty;
                                if (map.DocumentBestaat(file, out exceptionMsg))
                                {
                                    // For table storage a file that exists but comes back with a
                                    // message is logged and counted as failed, not copied.
                                    if (string.IsNullOrEmpty(exceptionMsg))
                                    {
                                        map.DocumentKopieer(file, destFile, false);
                                        succes = true;
                                    }
                                    else
                                    {
                                        this._logboek.Toevoegen(ProjectResources.BRA015920, $"{file}: {ProjectResources.BRA015921} {exceptionMsg}");
                                        aantalMislukt++;
                                    }
                                }
                                else
                                {
                                    this._logboek.Toevoegen(ProjectResources.BRB0473, file);
                                    aantalMislukt++;
                                    BZandloper.Herstellen();
                                }
                            }
                            else if (ELocatieType.Onbekend == bestemming)
                            {
                                throw new BestemmingOnbekendException();
                            }
                        }

                        _bucStatusbar.StatusbarMsg(String.Empty);
                        _bucStatusbar.UpdateValue(-1);

                        if (aantalMislukt > 0)
                        {
                            MessageBox.Show(ProjectResources.BRA009, ProjectResources.BRA0159211, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
                // A single refresh runs after all files, and only when at least one copy
                // succeeded.
                m_Bewerk = false;
                if (succes)
                    Verversen(true, false);
            }
        }

        public override void ListViewDragDrop(DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                using (var loper = new BZandloper())
                {
                    var success = false;
                    var files = (string[])e.Data.GetData(DataFormats.FileDrop);
                    // Copy wins when both copy and move are allowed; otherwise the move bit is
                    // used, and with neither the effect stays None.
                    var efect = e.Effect & DragDropEffects.Copy;
                    if (efect == DragDropEffects.None)
                        efect = e.Effect & DragDropEffects.Move;

                    // errMsg is the logbook heading for delete errors: one text for copy, another
                    // for move or no effect.
                    var errMsg = efect == DragDropEffects.Copy ?
                                   ProjectResources.BRB0481 :
                                   ProjectResources.BRB0482;
                    var result = DialogResult.No;

                    foreach (var file in files)
                    {
                        // Files are accepted when the folder is table storage, no extension is
                        // set, or the file extension starts with the set extension.
                        if (m_DirectoryLijst.LocatieType() == ELocatieType.Tabel ||
                             m_Extensie == null || Path.GetExtension(file).ToLower().StartsWith(m_Extensie))
                        {
                            var cancel = false;
                            // destFile first holds the plain target path for the existence check
                            // and is replaced by a unique name before any copy or move.
                            var destFile = Path.Combine(m_Directory, Path.GetFileName(file));
                            // result starts at No and is never changed in this method, so the
                            // delete and copy block below never runs.
                            if (result == DialogResult.Yes || result == DialogResult.OK)
                            {
                                // Voorkom dat destiatie etstaat, mbv destFile, hierdoor raak je de SourceFile ook kwijt als destfile  en sourcefile gelijk zijn 
                                var deleted = true;
                                try
                                {
                                    if (System.IO.File.Exists(destFile))
                                    {
                                        _logboek.Toevoegen(ProjectResources.BRB0483, destFile);
                                        System.IO.File.Delete(destFile);
                                    }
                                    else if (System.IO.Directory.Exists(destFile))
                                    {
                                        _logboek.Toevoegen(ProjectResources.BRB0484, destFile);
                                        System.IO.Directory.Delete(destFile, true);
                                    }
                                }
                                catch (UnauthorizedAccessException exc)
                                {
                                    _logger.LogExceptionWithMessage(exc);
                                    _logboek.Toevoegen(errMsg, string.Format(ProjectResources.BRB0485, destFile));
                                    deleted = false;
                                }
                                catch (IOException exc)
                                {
                                    _logger.LogExceptionWithMessage(exc);
                                    _logboek.Toevoegen(errMsg, string.Format(ProjectResources.BRB0486, destFile));
                                    deleted = false;
                                }

                                var excMsg = (string?)null;
                                var succeeded = false;
                                if (deleted)
                                {
                                    var map = IoC.Resolve<IMap>(ConfiguratieHelper.DefaultDatabaseType);
                                    destFile = map.MaakUniekbestand(m_Directory, Path.GetFileName(file));

                                    var bestemming = m_DirectoryLijst.LocatieType();
                                    switch (efect)
                                    {
                                        case DragDropEffects.Copy:
                                            if (ELocatieType.Document == bestemming)
                                            {
                                                map.DocumentKopieer(file, destFile, false);
                                                succeeded = true;
                                            }
                                            else if (ELocatieType.Map == bestemming)
                                            {
                                                map.MapKopieer(file, destFile, null);
                                                succeeded = true;
                                            }
                                            else if (ELocatieType.Tabel == bestemming)
                                            {
                                                map.DocumentKopieer(file, destFile, false);
                                                succeeded = true;
                                            }
                                            else if (ELocatieType.Onbekend == bestemming)
                                            {
                                                throw new BestemmingOnbekendException();
                                            }
                                            else
                                            {
                                                succeeded = true;
                                            }

                                            break;

                                        case DragDropEffects.Move:
                                            if (ELocatieType.Document == bestemming)
                                            {
                                                map.DocumentVerplaats(file, destFile);
                                                succeeded = true;
                                            }
                                            else if (ELocatieType.Map == bestemming)
                                            {
                                                map.MapVerplaats(file, destFile, ref excMsg);
                                                succeeded = true;
                                            }
                                            else if (ELocatieType.Tabel == bestemming)
                                            {
                                                map.DocumentVerplaats(file, destFile);
                                                succeeded = true;
                                            }
                                            else if (ELocatieType.Onbekend == bestemming)
                                            {
                                                throw new BestemmingOnbekendException();
                                            }
                                            else
                                            {
                                                succeeded = true;
                                            }

                                            break;
                                    }

                                    if (!succeeded)
                                    {
                                        cancel = true;
                                    }
                                }

                                if (succeeded && excMsg == null)
                                    success = true;
                                else
                                {
                                    var message = string.Format(ProjectResources.BRB0487, excMsg);
                                    MessageBox.Show(this, message, destFile);
                                    cancel = true;
                                }
                            }
                            if (cancel)
                                BZandloper.Herstellen();

                        }
                    }

                    if (success)
                        Verversen(true, false);
                }
            }
        }

        private void BucBeheerBestanden_Enter(object? sender, EventArgs e)
        {
            if (m_ShowDir && m_TreeDir != null)
                if (m_TreeDir.Directory == null)
                    m_TreeDir.Directory = m_Directory;
        }

        private void BucBeheerBestanden_Layout(object? sender, LayoutEventArgs e)
        {
            // Layout can fire before the handle exists; refreshing then would touch an uncreated
            // control.
            if (!this.Created)
                return; // Extra voorkommen van gecrasht consoleprogramma
            // The reload runs only when m_FilesGewijzigd is set and no delete or paste is in
            // progress. Clearing the flag afterwards makes one change cause one reload.
            if (!m_Bewerk && m_FilesGewijzigd)
            {
                using (var loper = new BZandloper())
                {
                    if (m_DirectoryLijst != null)
                        m_DirectoryLijst.Verversen();
                    ToonBestanden();
                    m_FilesGewijzigd = false;
                }
            }
        }

        /// <summary>
        /// Runs while the edit is ending. Setting e.ApplyChanges to false keeps the old text in the
        /// item. The rename in storage happens here through ListViewItemWijzigen, and the view
        /// refresh is left to ListViewItemIsGewijzigd.
        /// </summary>
        protected override void ListViewItemWordtGewijzigd(object? sender, ItemExitingEditModeEventArgs e)
        {
            try
            {
                m_HernoemdBestand = null;

                if (e.ApplyChanges)
                {
                    var newValue = e.Editor.Value as string;
                    // An empty or null name cancels the rename.
                    if (string.IsNullOrEmpty(newValue))
                    {
                        e.ApplyChanges = false;
                    }
                    else
                    {
                        var lvi = e.Item;
                        // A name equal to the current one after trimming needs no action.
                        if (newValue.Trim() == lvi.Text)
                            e.ApplyChanges = false; // Geen aktie nodig
                                                    // Voorkom ongeldige bestandsnaam
                        else
                        {
                            newValue = newValue.Trim();
                            // The trimmed name is checked. When it is accepted it is also what
                            // goes into m_HernoemdBestand, so the later refresh looks up the
                            // trimmed text.
                            var index = _fileUtilities.ControleerBestandsnaam(newValue);
                            // A non-negative index is the position of the first bad character; it
                            // is shown in the message.
                            if (index >= 0)
                            {
                                MessageBox.Show(this, string.Format(ProjectResources.BRB0489, newValue.Substring(index, 1), newValue),
                                                  ProjectResources.BRB0488, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                e.ApplyChanges = false;
                            }
                            else
                                e.ApplyChanges = ListViewItemWijzigen(newValue, lvi);
                        }
                    }

                    m_IsEditMode = false;

                    // The new name is kept so the exited-edit handler can refresh and refocus it
                    // after the edit has fully ended.
                    if (e.ApplyChanges)
                        m_HernoemdBestand = newValue;
                }
            }
            catch (Exception exc)
            {
                // m_HernoemdBestand was cleared at the start, so a rename that throws causes no
                // refresh.
                _logger.LogExceptionWithMessage(exc);
                _client.ToonMenuExceptionMelding(this, exc);
            }
        }

        /// <summary>
        /// Returns true only when storage accepted the rename, and false keeps the old text in the
        /// view. The steps are: build the new path, check for a name clash, check the lock status,
        /// then rename or move.
        /// </summary>
        protected virtual bool ListViewItemWijzigen(string nieuweText, UltraListViewItem lvi)
        {
            var key = (int)lvi.Tag;
            var locatie = m_DirectoryLijst.Locatie(key);
            var map = IoC.Resolve<IMap>(ConfiguratieHelper.DefaultDatabaseType);

            string newFile;
            // SQL Server names have no extension; other storage keeps the old file's extension on
            // the new name.
            if (ConfiguratieHelper.DefaultDatabaseType == BrinkDatabaseType.MicrosoftSqlServer)
                newFile = Path.Combine(this.m_Directory, nieuweText);
            else
                newFile = Path.Combine(this.m_Directory, $"{nieuweText}{Path.GetExtension(locatie)}");


            // The existence check is skipped for a change only in case, so a case-only rename does
            // not collide with itself.
            if (string.Compare(lvi.Text, nieuweText, StringComparison.OrdinalIgnoreCase) != 0)
            {
                var dummy = string.Empty;
                if (map.MapBestaat(newFile) || map.DocumentBestaat(newFile, out dummy))
                {
                    var exceptionMsg = string.Format(ProjectResources.BRB0493, nieuweText) + Environment.NewLine + m_Directory;
                    MessageBox.Show(this, exceptionMsg, ProjectResources.BRB0492, MessageBoxButtons.OK);
                    return false;
                }
            }

            var status = GeefLijstStatus(key, true);
            // Only free or unknown files may be renamed; any lock state refuses with a warning.
            if (status != EDLStatus.StatusVrij && status != EDLStatus.StatusOnbekend)
            {
                return false;
            }


            try
            {
                var bestemming = m_DirectoryLijst.LocatieType();
                string excMsg = null;
                if (ELocatieType.Document == bestemming)
                {
                    map.DocumentVerplaats(locatie, newFile);
                }
                else if (ELocatieType.Map == bestemming)
                {
                    map.MapVerplaats(locatie, newFile, ref excMsg);
                }
                else if (ELocatieType.Tabel == bestemming)
                {
                    // Paths are compared upper-case; the same parent folder means a rename, a
                    // different one means a move.
                    var parentPath = locatie.Substring(0, locatie.LastIndexOf('\\')).ToUpper();
                    var newParentPath = newFile.Substring(0, newFile.LastIndexOf('\\')).ToUpper();
                    if (parentPath == newParentPath)
                        map.DocumentHernoem(locatie, newFile);
                    else
                        map.DocumentVerplaats(locatie, newFile);
                } 
                else if (ELocatieType.Onbekend == bestemming)
                {
                    throw new BestemmingOnbekendException();
                }

            }
            catch (Exception exc)
            {
                _logger.LogExceptionWithMessage(exc);
                // The exception text is shown with a fixed caption, and false makes the list keep
                // the old name.
                ToonMeldingStr(exc.Message, ProjectResources.BRK0002);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs after the edit has fully ended. It reloads the list and focuses the renamed entry
        /// through ToonBestanden, then clears the name so the next edit exit does nothing.
        /// </summary>
        protected override void ListViewItemIsGewijzigd(object? sender, ItemExitedEditModeEventArgs e)
        {
            if (!string.IsNullOrEmpty(m_HernoemdBestand))
            {
                Verversen(true, false, m_HernoemdBestand);
                m_HernoemdBestand = null;
            }
        }

        /// <summary>
        /// Sets the effect when a drag enters. It stays None unless the data is a file list, the
        /// user has group rights on the directory and at least one file fits. For non-table storage
        /// a file fits when its lower-cased extension starts with m_Extensie.
        /// </summary>
        private void ListView_DragEnter(object? sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.None;
            var success = false;

            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                if (!IsGebruikerGeautoriseerd(_Directory, EMapContext.Groep, false))
                {
                    return;
                }

                var files = (string[])e.Data.GetData(DataFormats.FileDrop);

                foreach (var file in files)
                {
                    if (_BestandenLijst.LocatieType() != ELocatieType.Tabel)
                    {
                        if (m_Extensie == null || !Path.GetExtension(file).ToLower().StartsWith(m_Extensie))
                            continue;
                        // Ingestelde extensie komt wel voor
                    }
                    success = true;
                    break;
                }

                if (success)
                {
                    // KeyState bit 8 is the Ctrl key; without Ctrl the effect stays None, so a
                    // drop is only allowed while Ctrl is held.
                    if ((e.KeyState & 8) != 0)
                    {
                        e.Effect = DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Scroll;
                    }
                }
            }
        }

        private void ListView_DragOver(object? sender, DragEventArgs e)
        {
            // Authorisation is checked only on SQL Server; reference cost files are checked
            // against their own context.
            if (ConfiguratieHelper.IsSqlServerDatabase)
            {
                var autorisatieContext = EMapContext.Groep;
                if (this.m_MapContext == EMapContext.ReferentieKostenbestanden)
                {
                    autorisatieContext = EMapContext.ReferentieKostenbestanden;
                }
                if (!IsGebruikerGeautoriseerd(_Directory, autorisatieContext, false))
                {
                    // Without rights the method returns and leaves the effect as it was.
                    return;
                }
            }

            // With Ctrl held, copy is added only when the source allows it. Other effect bits set
            // earlier are kept.
            if ((e.KeyState & 8) != 0)
            {
                if ((e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy)
                    e.Effect |= DragDropEffects.Copy;
            }
            else
            {
                // Releasing Ctrl during the drag removes the copy effect.
                e.Effect &= ~DragDropEffects.Copy;
            }
        }

        private void ListView_ItemDrag(object? sender, System.Windows.Forms.ItemDragEventArgs e)
        {
            ListViewItemDrag(e);
        }

        /// <summary>
        /// Starts a drag of the selected entries' storage locations as a FileDrop. When the target
        /// reports Move, the list is reloaded so the moved entries disappear.
        /// </summary>
        public virtual void ListViewItemDrag(System.Windows.Forms.ItemDragEventArgs e)
        {
            var lvis = _ListView.SelectedItems;
            var data = new DataObject();
            var files = new string[lvis.Count];
            var i = 0;
            foreach (UltraListViewItem lvi in lvis)
            {
                var locatie = m_DirectoryLijst.Locatie((int)lvi.Tag);
                files[i++] = locatie;
            }

            data.SetData(DataFormats.FileDrop, files);
            //the operation that are allowed from target
            if (DoDragDrop(data, DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Scroll) == DragDropEffects.Move)
                Verversen(true, false);
        }

        private void ListView_SelectedIndexChanged(object? sender, EventArgs e)
        {
            m_IsEditMode = false; // Om het hernoemen te disabelen tijdens menu
                                  // Ook controleren welke menuitems beschibaar zijn
            m_BeheerBestandenDlgte?.Invoke();
            SetMenuStatus();
        }

        private void cm_PopupMenu_Popup(object? sender, EventArgs e)
        {
            SetMenuStatus();
        }

        public virtual void Exporteren()
        {

        }

        public virtual void Hernoemen()
        {
            // The telemetry name is fixed to this class through nameof, so derived classes report
            // under the same name. Kopieren, Plakken and Verwijderen do the same.
            _telemetryClient.TrackMenuItem(nameof(BucBeheerBestanden) + ".cm_Hernoemen_Click");

            // The write check runs before the edit-mode and active-item checks, so a refused user
            // gets the message even when no item is active.
            if (!TestSchrijvenAutorisatie())
                return;

            if (m_IsEditMode || _ListView.ActiveItem == null || _ListView.ActiveItem.Enabled == false)
                return;

            var status = EDLStatus.StatusVrij;
            if (m_DirectoryLijst.Details == false)
                status = EDLStatus.StatusOnbekend;

            // With details the file must be free; without details the status must be unknown
            // before the edit starts.
            if (GeefLviStatus(_ListView.ActiveItem.Index, true) == status)
                LVI_Hernoemen();
        }

        public virtual void Importeren()
        {

        }

        public virtual void Kopieren()
        {
            _telemetryClient.TrackMenuItem(nameof(BucBeheerBestanden) + ".cm_Kopieren_Click");

            ClipboardNodeToClipb();
        }

        public virtual void Nieuw()
        {

        }

        public virtual void Openen()
        {

        }

        public virtual void Plakken()
        {
            _telemetryClient.TrackMenuItem(nameof(BucBeheerBestanden) + ".cm_Plakken_Click");

            ClipboardClipbToNode();
        }

        public virtual void Verwijderen()
        {
            _telemetryClient.TrackMenuItem(nameof(BucBeheerBestanden) + ".cm_Verwijderen_Click");

            // Edit mode and the active item are checked before write rights, the reverse of
            // Hernoemen, so no rights message appears while renaming or without an active item.
            if (m_IsEditMode || _ListView.ActiveItem == null || _ListView.ActiveItem.Enabled == false)
                return;

            if (!TestSchrijvenAutorisatie())
                return;

            LVI_Verwijderen();
        }

        public void Verversen(BClient.EBeheerVerversen teVerversen, string? arg)
        {
            if (m_IsEditMode)
                return;

            // Nothing is refreshed before a list exists, whatever kind of refresh is asked for.
            if (m_DirectoryLijst == null) return;

            switch (teVerversen)
            {
                case BClient.EBeheerVerversen.Bestand:
                case BClient.EBeheerVerversen.Status:
                    // Files and status refresh only the list, and only for this directory or when
                    // no directory is given; the comparison ignores case.
                    if (string.IsNullOrEmpty(arg) || string.Compare(m_Directory, arg, true) == 0)
                        Verversen(true, false);
                    break;

                case BClient.EBeheerVerversen.Alles:
                    Verversen(true, true);
                    break;

                case BClient.EBeheerVerversen.Locatie:
                    // A location change refreshes list and tree when this directory lies in or
                    // under the given path, or when path or directory is empty.
                    if (arg == null || arg.Length == 0 || m_Directory == null || m_Directory.ToLower().StartsWith(arg.ToLower()))
                        Verversen(true, true);
                    break;
            }
        }

        /// <summary>
        /// Receives every tool key the switch below does not handle, including tools added with
        /// VoegMenuItemToe.
        /// </summary>
        protected virtual void ToolClick(object? sender, ToolClickEventArgs e)
        {

        }

        private void BeheerBestandenToolbarsManager_ToolClick(object? sender, ToolClickEventArgs e)
        {
            _telemetryClient.TrackMenuItem(e.Tool.Key);

            // Refresh, expand and collapse skip the check; every other tool needs rights on the
            // current directory.
            if (IsAutorisatieNodig(e.Tool))
            {
                if (!IsGeautoriseerd(_Directory, AutorisatieContext))
                {
                    return;
                }
            }

            switch (e.Tool.Key)
            {
                case CMNU_BESTAND_SELECTEER_ALLES:
                    SelecteerAlles();
                    break;

                case CMNU_BESTAND_STRUCTUUR_HERNOEMEN:
                    // When the tree has no active control, the list performs the action, provided
                    // its active item is enabled. When the tree has one, the action goes to the
                    // tree only if it holds focus, and otherwise nothing happens.
                    if (_TreeDir.ActiveControl == null &&
                        _ListView.ActiveItem != null && _ListView.ActiveItem.Enabled)
                        Hernoemen();
                    else if (_TreeDir.ActiveControl != null && _TreeDir.ActiveControl.ContainsFocus)
                        _TreeDir.CmHernoemen_Click();
                    break;

                case CMNU_BESTAND_STRUCTUUR_KOPIEREN:
                    if (_TreeDir.ActiveControl == null &&
                        _ListView.ActiveItem != null && _ListView.ActiveItem.Enabled)
                        Kopieren();
                    else if (_TreeDir.ActiveControl != null && _TreeDir.ActiveControl.ContainsFocus)
                        _TreeDir.CmKopieren_Click();
                    break;

                // Both open tools call the same virtual Openen.
                case CMNU_BESTAND_OPENEN:
                case CMNU_BESTAND_OPENEN_ALS_REFERENTIE:
                    Openen();
                    break;

                case CMNU_BESTAND_IMPORTEREN:
                    Importeren();
                    break;

                case CMNU_BESTAND_EXPORTEREN:
                    Exporteren();
                    break;

                case CMNU_BESTAND_STRUCTUUR_PLAKKEN:
                    // Paste in the list needs the list to contain focus, not an active item, so
                    // pasting into an empty folder still works.
                    if (_TreeDir.ActiveControl == null && _ListView.ContainsFocus)
                        Plakken();
                    else if (_TreeDir.ActiveControl != null && _TreeDir.ActiveControl.ContainsFocus)
                        _TreeDir.CmPlakken_Click();
                    break;

                case CMNU_BESTAND_STRUCTUUR_VERVERSEN:
                    // Refresh reloads the list when it has focus and otherwise reloads the tree.
                    Verversen(_ListView.Focused, !_ListView.Focused);
                    break;

                case CMNU_BESTAND_STRUCTUUR_VERWIJDEREN:
                    // While a text box holds focus, Del removes the selection or the character
                    // after the caret instead of deleting a file.
                    if (ActiveControl is EmbeddableTextBoxWithUIPermissions)
                    {
                        var cp = (EmbeddableTextBoxWithUIPermissions)ActiveControl;
                        if (cp.Text.Length > 0)
                        {
                            // With no selection one character is removed; at the end of the text
                            // nothing happens.
                            var len = cp.SelectionLength == 0 ? 1 : cp.SelectionLength;
                            var start = cp.SelectionStart;
                            if (start < cp.Text.Length)
                            {
                                cp.Text = cp.Text.Remove(cp.SelectionStart, len);
                                // The caret is clamped to the new text length.
                                cp.SelectionStart = Math.Min(start, cp.Text.Length);
                            }
                        }
                        break;
                    }

                    // While the active list item is being edited, the tree delete is not run, so
                    // Del cannot remove a folder during a rename.
                    if (_TreeDir.ActiveControl == null &&
                        _ListView.ActiveItem != null && _ListView.ActiveItem.Enabled)
                        Verwijderen();
                    else if (!(_ListView.ActiveItem != null && _ListView.ActiveItem.IsInEditMode) && _TreeDir.ActiveControl != null && _TreeDir.ActiveControl.ContainsFocus)
                        _TreeDir.CmVerwijderen_Click();
                    break;

                case CMNU_BESTAND_STRUCTUUR_NIEUW:
                    // New goes to the list only when the list has focus. In every other case the
                    // tree's New is used.
                    if (_ListView.Focused)
                        Nieuw();
                    else
                        _TreeDir.CmNieuw_Click();
                    break;

                case CMNU_STRUCTUUR_UITKLAPPEN:
                    _TreeDir.CmUitklappen_Click();
                    break;

                case CMNU_STRUCTUUR_INKLAPPEN:
                    _TreeDir.CmInklappen_Click();
                    break;

                // These keys are caught here so they never reach the virtual ToolClick.
                case CMNU_BESTAND_CONTROLEREN:
                case CMNU_BESTAND_VERPLAATSEN:
                case CMNU_BESTAND_REPAREREN:
                case CMNU_BESTAND_VRIJGEVEN:
                case CMNU_BESTAND_VERPLAATSEN_MAP2:
                case CMNU_BESTAND_VERPLAATSEN_MAP1:
                    break;

                default:
                    ToolClick(sender, e);
                    break;
            }
        }

        /// <summary>
        /// Virtual, so derived classes can exempt more tools from the rights check.
        /// </summary>
        protected virtual bool IsAutorisatieNodig(ToolBase tool)
        {
            var key = tool.Key;
            return key != CMNU_BESTAND_STRUCTUUR_VERVERSEN
                    && key != CMNU_STRUCTUUR_UITKLAPPEN
                    && key != CMNU_STRUCTUUR_INKLAPPEN;
        }

        private void BeheerBestandenToolbarsManager_BeforeToolDropdown(object? sender, BeforeToolDropdownEventArgs e)
        {
            // Controle hernoemen context sensitive.
            SetMenuStatus();
        }

        /// <summary>
        /// Null until Authoriseer or InitFunctieVzl runs. The base fills it with an empty list.
        /// </summary>
        private System.Collections.Generic.IList<BFunctieAutorisatie> m_FunctieVzl;

        [Browsable(false)]
        public System.Collections.Generic.IList<BFunctieAutorisatie> _FunctieVzl => m_FunctieVzl;

        public virtual void InitFunctieVzl()
        {
            m_FunctieVzl = new List<BFunctieAutorisatie>();
        }

        /// <summary>
        /// Returns true whatever the list contains. The base only makes sure the list exists.
        /// </summary>
        public virtual bool Authoriseer()
        {
            // The authorisation list is created lazily the first time; derived classes fill it by
            // overriding InitFunctieVzl.
            if (_FunctieVzl == null)
                InitFunctieVzl();

            return true;
        }

        /// <summary>
        /// Unlike the static IsGebruikerGeautoriseerd, this queries IMap for every context,
        /// including Onbekend, and shows a message on each refusal.
        /// </summary>
        private bool IsGeautoriseerd(string pad, EMapContext mapContext)
        {
            var map = IoC.Resolve<IMap>(ConfiguratieHelper.DefaultDatabaseType);
            if (!map.IsGebruikerGeautoriseerdVoorMap(pad, mapContext))
            {
                ToonMeldingStr(ProjectResources.TRA0031);
                return false;
            }

            return true;
        }


        protected void UpdateContextMenuFiles(UltraListViewSelectedItemsCollection listViewSelectedItems, IDirectoryLijst bestandenLijst)
        {
            // Convert is offered only when a selected file has the .xtbf extension and a status
            // other than opened, in use, invalid or loaded.
            HeeftBestandConverteren = false;
            // With selected text "Plan" and an entry whose location ends in "Plan.xtbf" and whose
            // status is free, the flag becomes true. The extension test is exact, so "Plan.XTBF"
            // does not count.
            var selectedItems = ((IEnumerable<UltraListViewItem>)listViewSelectedItems).Select(i => i.Text).ToArray();
            for (int i = 0; i < bestandenLijst.Aantal(); i++)
            {
                var status = bestandenLijst.Status(i);
                bool statusOk = false;
                switch (status)
                {
                    case EDLStatus.StatusGeopend:
                    case EDLStatus.StatusInGebruik:
                    case EDLStatus.StatusInvalide:
                    case EDLStatus.StatusGeladen:
                        statusOk = true;
                        break;
                    default:
                        break;
                }
                if (!statusOk)
                {
                    var path = bestandenLijst.Locatie(i);
                    // Selected names are compared with the file name without its extension and are
                    // case-sensitive.
                    if (selectedItems.Contains(Path.GetFileNameWithoutExtension(path)) && Path.GetExtension(path) == ".xtbf")
                    {
                        HeeftBestandConverteren = true;
                        break;
                    }
                }
            }
        }

        private void UpdateContextMenuFolder()
        {
            // Folder conversion is only available on FoxPro storage.
            HeeftFolderConverteren = ConfiguratieHelper.DefaultDatabaseType == BrinkDatabaseType.FileBased;
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer-built setup of the image lists, the toolbar manager and its tools. Tools exist
        /// twice: as instances inside the two popup menus, and as root tools added to the manager
        /// under the same keys. SharedProps set on a root tool, such as the CtrlC, CtrlV, F2, Del,
        /// CtrlA and F5 shortcuts, therefore apply to every menu entry with that key. The manager's
        /// dropdown and click handlers and the control's Layout handler are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BucBeheerBestanden));
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(CMNU_BESTAND);
            Infragistics.Win.UltraWinToolbars.ButtonTool bestandNieuwTool = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_STRUCTUUR_NIEUW);
            Infragistics.Win.UltraWinToolbars.ButtonTool bestandOpenenTool = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_OPENEN);
            Infragistics.Win.UltraWinToolbars.ButtonTool bestandOpenenAlsReferentieTool = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_OPENEN_ALS_REFERENTIE);
            Infragistics.Win.UltraWinToolbars.ButtonTool bestandKopierenTool = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_STRUCTUUR_KOPIEREN);
            Infragistics.Win.UltraWinToolbars.ButtonTool bestandPlakkenTool = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_STRUCTUUR_PLAKKEN);
            Infragistics.Win.UltraWinToolbars.ButtonTool bestandHernoemenTool = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_STRUCTUUR_HERNOEMEN);
            Infragistics.Win.UltraWinToolbars.PopupMenuTool bestandVerplaatsenTool = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(CMNU_BESTAND_VERPLAATSEN);
            Infragistics.Win.UltraWinToolbars.ButtonTool bestandVerwijderenTool = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_STRUCTUUR_VERWIJDEREN);
            Infragistics.Win.UltraWinToolbars.ButtonTool bestandVrijgevenTool = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_VRIJGEVEN);
            Infragistics.Win.UltraWinToolbars.ButtonTool bestandControlerenTool = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_CONTROLEREN);
            Infragistics.Win.UltraWinToolbars.ButtonTool bestandRepareren = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_REPAREREN);
            Infragistics.Win.UltraWinToolbars.ButtonTool bestandExporterenTool = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_EXPORTEREN);
            Infragistics.Win.UltraWinToolbars.ButtonTool bestandImporterenTool = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_IMPORTEREN);
            Infragistics.Win.UltraWinToolbars.ButtonTool bestandConverterenTool = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_CONVERTEREN);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_OPENEN);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_STRUCTUUR_KOPIEREN);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_STRUCTUUR_PLAKKEN);
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_STRUCTUUR_HERNOEMEN);
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(CMNU_BESTAND_VERPLAATSEN);
            Infragistics.Win.UltraWinToolbars.ButtonTool verplaatsenMap1Tool = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_VERPLAATSEN_MAP1);
            Infragistics.Win.UltraWinToolbars.ButtonTool verplaatsenMap2Tool = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_VERPLAATSEN_MAP2);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_VERPLAATSEN_MAP1);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_VERPLAATSEN_MAP2);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_STRUCTUUR_VERWIJDEREN);
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_VRIJGEVEN);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_CONTROLEREN);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_REPAREREN);
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(CMNU_STRUCTUUR);
            Infragistics.Win.UltraWinToolbars.ButtonTool structuurKopierenTool = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_STRUCTUUR_KOPIEREN);
            Infragistics.Win.UltraWinToolbars.ButtonTool structuurPlakkenTool = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_STRUCTUUR_PLAKKEN);
            Infragistics.Win.UltraWinToolbars.ButtonTool structuurVerwijderenTool = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_STRUCTUUR_VERWIJDEREN);
            Infragistics.Win.UltraWinToolbars.ButtonTool structuurHernoemenTool = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_STRUCTUUR_HERNOEMEN);
            Infragistics.Win.UltraWinToolbars.ButtonTool structuurNieuwTool = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_STRUCTUUR_NIEUW);
            Infragistics.Win.UltraWinToolbars.ButtonTool structuurControlerenTool = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_STRUCTUUR_CONTROLEREN);
            Infragistics.Win.UltraWinToolbars.ButtonTool structuurExporterenTool = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_STRUCTUUR_EXPORTEREN);
            Infragistics.Win.UltraWinToolbars.ButtonTool structuurUitklappenTool = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_STRUCTUUR_UITKLAPPEN);
            Infragistics.Win.UltraWinToolbars.ButtonTool structuurInklappenTool = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_STRUCTUUR_INKLAPPEN);
            Infragistics.Win.UltraWinToolbars.ButtonTool structuurConverterenTool = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_STRUCTUUR_CONVERTEREN);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_STRUCTUUR_NIEUW);
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_STRUCTUUR_UITKLAPPEN);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_STRUCTUUR_INKLAPPEN);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_SELECTEER_ALLES);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_STRUCTUUR_VERVERSEN);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_EXPORTEREN);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_IMPORTEREN);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_STRUCTUUR_CONTROLEREN);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_OPENEN_ALS_REFERENTIE);
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool110 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_CONVERTEREN);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool112 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_STRUCTUUR_CONVERTEREN);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool111 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_BESTAND_STRUCTUUR_EXPORTEREN);
            Infragistics.Win.Appearance appearance113 = new Infragistics.Win.Appearance();
            this.il_Bestand = new System.Windows.Forms.ImageList(this.components);
            this.BeheerBestandenToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.BeheerBestandenToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // il16x
            // 
            this.il16x.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il16x.ImageStream")));
            this.il16x.Images.SetKeyName(0, "Calculeren voor Bouw en Installatie 16x16.png");
            this.il16x.Images.SetKeyName(1, "Bestand in gebruik 16x16.png");
            this.il16x.Images.SetKeyName(2, "Bestand is geopend 16x16.png");
            this.il16x.Images.SetKeyName(3, "Niet Geautoriseerd 16x16.png");
            // 
            // m_TreeDir
            // 
            resources.ApplyResources(this.m_TreeDir, "m_TreeDir");
            // 
            // il48x
            // 
            this.il48x.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il48x.ImageStream")));
            this.il48x.Images.SetKeyName(0, "Calculeren voor Bouw en Installatie.ico");
            // 
            // il_Bestand
            // 
            this.il_Bestand.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.il_Bestand.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_Bestand.ImageStream")));
            this.il_Bestand.TransparentColor = System.Drawing.Color.Transparent;
            this.il_Bestand.Images.SetKeyName(0, "Stoplicht Rood");
            this.il_Bestand.Images.SetKeyName(1, "Referentie 16x16.png");
            this.il_Bestand.Images.SetKeyName(2, "Geen");
            this.il_Bestand.Images.SetKeyName(3, "Stoplicht Groen");
            this.il_Bestand.Images.SetKeyName(4, "Document");
            this.il_Bestand.Images.SetKeyName(5, "Geautoriseerd.bmp");
            this.il_Bestand.Images.SetKeyName(6, "NietGeautoriseerd.bmp");
            this.il_Bestand.Images.SetKeyName(7, "GeenAutorisatie.bmp");
            // 
            // BeheerBestandenToolbarsManager
            // 
            this.BeheerBestandenToolbarsManager.AlwaysShowMenusExpanded = Infragistics.Win.DefaultableBoolean.True;
            this.BeheerBestandenToolbarsManager.DesignerFlags = 1;
            this.BeheerBestandenToolbarsManager.DockWithinContainer = this;
            this.BeheerBestandenToolbarsManager.ShowFullMenusDelay = 500;
            this.BeheerBestandenToolbarsManager.ShowShortcutsInToolTips = true;
            this.BeheerBestandenToolbarsManager.Style = (Infragistics.Win.UltraWinToolbars.ToolbarStyle)9;
            this.BeheerBestandenToolbarsManager.TextRenderingMode = (Infragistics.Win.TextRenderingMode)1;
            resources.ApplyResources(popupMenuTool1.SharedPropsInternal, "popupMenuTool1.SharedPropsInternal");
            bestandVerwijderenTool.InstanceProps.IsFirstInGroup = true;
            bestandVrijgevenTool.InstanceProps.IsFirstInGroup = true;
            bestandExporterenTool.InstanceProps.IsFirstInGroup = true;
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            bestandNieuwTool,
            bestandOpenenTool,
            bestandOpenenAlsReferentieTool,
            bestandKopierenTool,
            bestandPlakkenTool,
            bestandHernoemenTool,
            bestandVerplaatsenTool,
            bestandVerwijderenTool,
            bestandVrijgevenTool,
            bestandControlerenTool,
            bestandRepareren,
            bestandExporterenTool,
            bestandImporterenTool,
            bestandConverterenTool});
            popupMenuTool1.ForceApplyResources = "SharedPropsInternal";
            appearance1.Image = resources.GetObject("appearance1.Image");
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            resources.ApplyResources(appearance1, "appearance1");
            appearance1.ForceApplyResources = "FontData|";
            buttonTool1.SharedPropsInternal.AppearancesLarge.Appearance = appearance1;
            appearance2.Image = resources.GetObject("appearance2.Image");
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            resources.ApplyResources(appearance2, "appearance2");
            appearance2.ForceApplyResources = "FontData|";
            buttonTool1.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            resources.ApplyResources(buttonTool1.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
            buttonTool1.ForceApplyResources = "SharedPropsInternal";
            appearance3.Image = resources.GetObject("appearance3.Image");
            resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
            resources.ApplyResources(appearance3, "appearance3");
            appearance3.ForceApplyResources = "FontData|";
            buttonTool2.SharedPropsInternal.AppearancesLarge.Appearance = appearance3;
            appearance4.Image = resources.GetObject("appearance4.Image");
            resources.ApplyResources(appearance4.FontData, "appearance4.FontData");
            resources.ApplyResources(appearance4, "appearance4");
            appearance4.ForceApplyResources = "FontData|";
            buttonTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            resources.ApplyResources(buttonTool2.SharedPropsInternal, "buttonTool2.SharedPropsInternal");
            buttonTool2.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
            buttonTool2.ForceApplyResources = "SharedPropsInternal";
            appearance5.Image = resources.GetObject("appearance5.Image");
            resources.ApplyResources(appearance5.FontData, "appearance5.FontData");
            resources.ApplyResources(appearance5, "appearance5");
            appearance5.ForceApplyResources = "FontData|";
            buttonTool4.SharedPropsInternal.AppearancesLarge.Appearance = appearance5;
            appearance6.Image = resources.GetObject("appearance6.Image");
            resources.ApplyResources(appearance6.FontData, "appearance6.FontData");
            resources.ApplyResources(appearance6, "appearance6");
            appearance6.ForceApplyResources = "FontData|";
            buttonTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            resources.ApplyResources(buttonTool4.SharedPropsInternal, "buttonTool4.SharedPropsInternal");
            buttonTool4.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
            buttonTool4.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool5.SharedPropsInternal, "buttonTool5.SharedPropsInternal");
            buttonTool5.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F2;
            buttonTool5.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(popupMenuTool2.SharedPropsInternal, "popupMenuTool2.SharedPropsInternal");
            popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            verplaatsenMap1Tool,
            verplaatsenMap2Tool});
            popupMenuTool2.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool3.SharedPropsInternal, "buttonTool3.SharedPropsInternal");
            buttonTool3.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool6.SharedPropsInternal, "buttonTool6.SharedPropsInternal");
            buttonTool6.ForceApplyResources = "SharedPropsInternal";
            appearance7.Image = resources.GetObject("appearance7.Image");
            resources.ApplyResources(appearance7.FontData, "appearance7.FontData");
            resources.ApplyResources(appearance7, "appearance7");
            appearance7.ForceApplyResources = "FontData|";
            buttonTool7.SharedPropsInternal.AppearancesLarge.Appearance = appearance7;
            appearance8.Image = resources.GetObject("appearance8.Image");
            resources.ApplyResources(appearance8.FontData, "appearance8.FontData");
            resources.ApplyResources(appearance8, "appearance8");
            appearance8.ForceApplyResources = "FontData|";
            buttonTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            resources.ApplyResources(buttonTool7.SharedPropsInternal, "buttonTool7.SharedPropsInternal");
            buttonTool7.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.Del;
            buttonTool7.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool8.SharedPropsInternal, "buttonTool8.SharedPropsInternal");
            buttonTool8.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool9.SharedPropsInternal, "buttonTool9.SharedPropsInternal");
            buttonTool9.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool10.SharedPropsInternal, "buttonTool10.SharedPropsInternal");
            buttonTool10.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(popupMenuTool4.SharedPropsInternal, "popupMenuTool4.SharedPropsInternal");
            structuurNieuwTool.InstanceProps.IsFirstInGroup = true;
            structuurControlerenTool.InstanceProps.IsFirstInGroup = true;
            popupMenuTool4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            structuurKopierenTool,
            structuurPlakkenTool,
            structuurVerwijderenTool,
            structuurHernoemenTool,
            structuurNieuwTool,
            structuurControlerenTool,
            structuurExporterenTool,
            structuurUitklappenTool,
            structuurInklappenTool,
            structuurConverterenTool});
            popupMenuTool4.ForceApplyResources = "SharedPropsInternal";
            appearance9.Image = resources.GetObject("appearance9.Image");
            resources.ApplyResources(appearance9.FontData, "appearance9.FontData");
            resources.ApplyResources(appearance9, "appearance9");
            appearance9.ForceApplyResources = "FontData|";
            buttonTool27.SharedPropsInternal.AppearancesLarge.Appearance = appearance9;
            appearance10.Image = resources.GetObject("appearance10.Image");
            resources.ApplyResources(appearance10.FontData, "appearance10.FontData");
            resources.ApplyResources(appearance10, "appearance10");
            appearance10.ForceApplyResources = "FontData|";
            buttonTool27.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
            resources.ApplyResources(buttonTool27.SharedPropsInternal, "buttonTool27.SharedPropsInternal");
            buttonTool27.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool28.SharedPropsInternal, "buttonTool28.SharedPropsInternal");
            buttonTool28.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool29.SharedPropsInternal, "buttonTool29.SharedPropsInternal");
            buttonTool29.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool11.SharedPropsInternal, "buttonTool11.SharedPropsInternal");
            buttonTool11.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlA;
            buttonTool11.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool14.SharedPropsInternal, "buttonTool14.SharedPropsInternal");
            buttonTool14.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F5;
            buttonTool14.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool16.SharedPropsInternal, "buttonTool16.SharedPropsInternal");
            buttonTool16.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool17.SharedPropsInternal, "buttonTool17.SharedPropsInternal");
            buttonTool17.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool21.SharedPropsInternal, "buttonTool21.SharedPropsInternal");
            buttonTool21.ForceApplyResources = "SharedPropsInternal";
            appearance11.Image = resources.GetObject("appearance11.Image");
            resources.ApplyResources(appearance11.FontData, "appearance11.FontData");
            resources.ApplyResources(appearance11, "appearance11");
            appearance11.ForceApplyResources = "FontData|";
            buttonTool25.SharedPropsInternal.AppearancesLarge.Appearance = appearance11;
            appearance12.Image = resources.GetObject("appearance12.Image");
            resources.ApplyResources(appearance12.FontData, "appearance12.FontData");
            resources.ApplyResources(appearance12, "appearance12");
            appearance12.ForceApplyResources = "FontData|";
            buttonTool25.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
            resources.ApplyResources(buttonTool25.SharedPropsInternal, "buttonTool25.SharedPropsInternal");
            buttonTool25.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool110.SharedPropsInternal, "buttonTool110.SharedPropsInternal");
            buttonTool110.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool112.SharedPropsInternal, "buttonTool112.SharedPropsInternal");
            buttonTool112.ForceApplyResources = "SharedPropsInternal";
            appearance113.Image = resources.GetObject("appearance113.Image");
            resources.ApplyResources(appearance113.FontData, "appearance113.FontData");
            resources.ApplyResources(appearance113, "appearance113");
            appearance113.ForceApplyResources = "FontData|";
            buttonTool111.SharedPropsInternal.AppearancesSmall.Appearance = appearance113;
            resources.ApplyResources(buttonTool111.SharedPropsInternal, "buttonTool111.SharedPropsInternal");
            buttonTool111.ForceApplyResources = "SharedPropsInternal";
            this.BeheerBestandenToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            buttonTool1,
            buttonTool2,
            buttonTool4,
            buttonTool5,
            popupMenuTool2,
            buttonTool3,
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            popupMenuTool4,
            buttonTool27,
            buttonTool28,
            buttonTool29,
            buttonTool11,
            buttonTool14,
            buttonTool16,
            buttonTool17,
            buttonTool21,
            buttonTool25,
            buttonTool110,
            buttonTool112,
            buttonTool111});
            this.BeheerBestandenToolbarsManager.BeforeToolDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler(this.BeheerBestandenToolbarsManager_BeforeToolDropdown);
            this.BeheerBestandenToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.BeheerBestandenToolbarsManager_ToolClick);
            // 
            // BucBeheerBestanden
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "BucBeheerBestanden";
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.BucBeheerBestanden_Layout);
            ((System.ComponentModel.ISupportInitialize)(this.BeheerBestandenToolbarsManager)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
