/*
 * A Windows Forms control that shows a begroting as a tree of structure elements beside a
 * navigation grid. It also holds a hidden filter grid and two companion grids, regeltotalen and
 * regelvenster, which follow the active row. The constructor builds all grids and wires the grid
 * and tree delegates; user actions such as status toggles, Alt+arrow moves and drag and drop
 * become BOpdracht commands on the IBegroting. Those commands are followed by a recalculation and
 * a call to Verversen, which applies the recorded block changes to the grid row by row and redraws
 * only the changed tree nodes. State shared between these steps includes the begroting's _Context
 * (the row to return to), the m_StatusRekenen flag that delays recalculation, the list of expanded
 * node ids, and two static colours used by every instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinToolbars;

using TalviNix.Interfaces;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Begroting.Grids;
using TalviNix.UI.Brink;
using TalviNix.UI.Extensions;
using TalviNix.UI.Programma;
using TalviNix.Configuratie.Extensions;
using TalviNix.Interfaces.Extensions;
using Microsoft.ApplicationInsights;
using TalviNix.Verbindingen;

namespace TalviNix.UI.Begroting.Controls
{
    /// <summary>
    /// Derives from BucTreeGrid, which supplies _UcTree, _UcGrid and _Mode. It implements
    /// IOpdrachtValidator so that FilterView can register it as the begroting's validator while
    /// filter mode is active, and IMetingenContainer, whose VerversMetingen is at the end of the
    /// class.
    /// </summary>
    public class BTucBegroting : BucTreeGrid, IMetingenContainer, IOpdrachtValidator
    {
        #region Statische velden en properties
        /// <summary>
        /// Style names passed to ZetRijKopStyle for the REGELSTATUS header cell.
        /// SetPassiefIndicatie picks c_NietActief for inactive rows that are still printed, and
        /// SetNietAfdrukkenIndicatie picks c_NietAfdrukken.
        /// </summary>
        public const string c_NietActief = "NietActief";
        public const string c_NietAfdrukken = "NietAfdrukken";

        /// <summary>
        /// Static, so every BTucBegroting shares one pair of colours. Color.Empty means "not read
        /// yet"; LeesSpecialeKleuren replaces Empty with the grid's configured colour or with a
        /// fixed fallback.
        /// </summary>
        private static System.Drawing.Color s_NietAfdrukkenKleur = System.Drawing.Color.Empty;
        private static System.Drawing.Color s_NietActiefKleur = System.Drawing.Color.Empty;
        #endregion

        #region Ctor en Dispose

        /// <summary>
        /// Steps run in a fixed order. MaakGrid creates the section container and the navigation
        /// grid. MaakFilterGrid then reads m_NavgrnGrid._Opmaak and adds itself to m_UcGridSectie,
        /// so it must come after MaakGrid. MaakRegelTotalenGrid creates the shared one-row filter
        /// before MaakRegelVensterGrid reuses it.
        /// </summary>
        public BTucBegroting(BTradRefChild tradRefChild, BBegrotingUi tabel, BTabelOpmaakUi opmaakUi, bool tekenen)
            : base(tabel, opmaakUi._Opmaak, tekenen)
        {
            InitializeComponent();
            m_TradRefChild = tradRefChild;
            m_BegrotingUi = tabel;
            m_DetailOpmaakUi = opmaakUi;

            // Passing false re-reads only colours that are still Empty, so a second instance keeps
            // the colours that the first instance already loaded.
            LeesSpecialeKleuren(false);

            m_RegelTotalenOpmaakUi = new BTabelOpmaakUi();
            m_RegelVensterOpmaakUi = new BTabelOpmaakUi();
            // GetValueOrDefault yields false when the setting has no value, so the meetstaat
            // relation is shown in the status bar only when the setting is explicitly on. The
            // _ToonMeetstaatRelatie property can change the value later.
            m_ToonMeetstaatRelatie = _lanraVan.Meetstaat.RelatieAltijdTonen.Value.GetValueOrDefault();

            // zelf tabel in lezen en roosters maken
            MaakGrid(opmaakUi._Opmaak, tekenen);
            // navGrid is the grid that MaakGrid just created. It fills the control and takes the
            // model-level properties of the layout before any rows are drawn.
            BucGrid navGrid = _UcGrid;
            navGrid.Dock = DockStyle.Fill;
            navGrid.ModelEigenschappenToepassen(opmaakUi._Model);

            // Alt-key, drag-over, drop and double-click handlers are installed on the tree only
            // for an editable begroting, so a read-only one cannot move or copy elements from the
            // tree. The after-expand handler below is always installed because it draws the
            // children of a node the user opens.
            if (!m_BegrotingUi.AlleenLezen())
            {
                _UcTree.SetAltKeyPressed(OnAltKeyPressedInTreeview);
                _UcTree.SetDragOverDlgte(TreeGrid_DragOver);
                _UcTree.SetDragDropDlgte(Tree_DragDrop);
                _UcTree.SetOnTreeNodeDoubleClick(TreeView_NodeMouseDoubleClick);
            }
            _UcTree.SetAfterExpandDlgte(Tree_AfterExpand);

            IBegroting begr = GeefBegroting();
            // Sets the grid's currency sign to the sign of the begroting's base valuta.
            // MaakFilterGrid repeats the same call for the filter grid.
            navGrid.BSetTypeCurrencySymbol(-1, -1, begr._BasisValuta._Teken);

            MaakFilterGrid();
            MaakRegelTotalenGrid();
            MaakRegelVensterGrid();

            // When MJOB calculation is active, the present-value calculation runs once at
            // construction. It sits between RegistreerOpdrachten(false) and
            // RegistreerOpdrachten(true) on the begroting.
            if (begr._SyratorKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen)
            {
                begr.RegistreerOpdrachten(false);
                begr.RekenenMjobContanteWaardeInvestering();
                begr.RegistreerOpdrachten(true);
            }

            // s_VraagBijUmcWijziging is static and starts as null, so only the first instance
            // reads the setting. Later instances reuse the cached value unless someone calls
            // LeesMeldingenStatus directly.
            if (!s_VraagBijUmcWijziging.HasValue)
                LeesMeldingenStatus();
        }

        protected override void Dispose(bool disposing)
        {
            // components is only set by designer code; it may stay null, hence the check before
            // disposing it.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        #region Fields
        /// <summary>
        /// Cached "ask on UMC change" setting shared by all instances. It is null until read; when
        /// it is false, UmcMiddelVraag returns true at once without showing a question.
        /// </summary>
        private static bool? s_VraagBijUmcWijziging = null;
        private readonly BBegrotingUi m_BegrotingUi;
        private BucGrid m_FilterGrid;
        private BucTitel m_UcGridSectie;
        private BucGrid m_NavgrnGrid;
        /// <summary>
        /// A single filter over the begroting table that both the regeltotalen grid and the
        /// regelvenster grid draw from. Whichever of the two Maak methods runs first creates it.
        /// </summary>
        private BBegrRegelFilter m_BegrRegelFilter;
        private BBegrFilterFilter m_BegrFilterFilter;
        private readonly BTradRefChild m_TradRefChild;
        /// <summary>
        /// Set by StatusGewijzigd when a registered status change asks for a recalculation.
        /// RekenenAgvStatusWijziging reads it and clears it. This lets the menu handlers change
        /// many rows with rekenen false and then recalculate only once.
        /// </summary>
        private bool m_StatusRekenen = false;
        /// <summary>
        /// The services below are resolved from the IoC container once, when the control is
        /// constructed.
        /// </summary>
        private readonly IOptieNiveauWisseling _optieNiveauWisseling = IoC.Resolve<IOptieNiveauWisseling>();
        private readonly IActiveerMenukeuzes _activeerMenukeuzes = IoC.Resolve<IActiveerMenukeuzes>();
        private readonly IFocusControle _focusControle = IoC.Resolve<IFocusControle>();
        private readonly ITradClient _client = IoC.Resolve<ITradClient>();
        private readonly TelemetryClient _telemetryClient = IoC.Resolve<TelemetryClient>();
        private readonly IBucStatusbar _bucStatusbar = IoC.Resolve<IBucStatusbar>();
        /// <summary>
        /// Ids of tree nodes that were expanded just before a partial redraw in Verversen.
        /// TekenTreeView reads it through IsNodeExpanded. While it is null, only id 1 counts as
        /// expanded.
        /// </summary>
        private IList<int> m_ExpandedNodes;
        private readonly BTabelOpmaakUi m_DetailOpmaakUi;
        private readonly BTabelOpmaakUi m_RegelTotalenOpmaakUi;
        private readonly BTabelOpmaakUi m_RegelVensterOpmaakUi;
        private BTucRegelTotalenGrid m_RegelTotalenGrid;
        private BTucRegelVensterGrid m_RegelVensterGrid;
        private bool m_ToonMeetstaatRelatie;
        /// <summary>
        /// -1 means no override. Verversen(teVerversen, view) sets it for the duration of one
        /// refresh, so that the block loop reads the change blocks recorded for that view instead
        /// of the current _Mode.
        /// </summary>
        private int m_ModeUndo = -1;
        private IContainer components;
        #endregion

        #region instanciele properties
        [Browsable(false)]
        public static Color _sNietActiefKleur
        {
            get { return s_NietActiefKleur; }
            set { s_NietActiefKleur = value; }
        }

        [Browsable(false)]
        public static Color _sNietAfdrukkenKleur
        {
            get { return s_NietAfdrukkenKleur; }
            set { s_NietAfdrukkenKleur = value; }
        }

        [Browsable(false)]
        public BucTitel _UcGridSectie
        {
            get { return m_UcGridSectie; }
        }

        [Browsable(false)]
        public BucGrid _NavgrnGrid
        {
            get { return m_NavgrnGrid; }
        }

        [Browsable(false)]
        public BucGrid _FilterGrid
        {
            get { return m_FilterGrid; }
        }

        [Browsable(false)]
        public BucGrid _RegelTotalenGrid
        {
            get { return m_RegelTotalenGrid; }
        }

        [Browsable(false)]
        public BucGrid _RegelVensterGrid
        {
            get { return m_RegelVensterGrid; }
        }

        [Browsable(false)]
        public BTabelOpmaakUi _DetailOpmaakUi
        {
            get { return m_DetailOpmaakUi; }
        }

        /// <summary>
        /// Has no separate filter layout; returns the same BTabelOpmaakUi as _DetailOpmaakUi.
        /// </summary>
        public BTabelOpmaakUi _FilterOpmaakUi
        {
            get { return _DetailOpmaakUi; }
        }

        [Browsable(false)]
        public BBegrotingUi _BegrotingUi { get { return m_BegrotingUi; } }


        [Browsable(false)]
        public BTabelOpmaakUi _RegelTotalenOpmaakUi { get { return m_RegelTotalenOpmaakUi; } }

        [Browsable(false)]
        public BBegrRegelFilter _BegrRegelFilter { get { return m_BegrRegelFilter; } }

        [Browsable(false)]
        public BBegrFilterFilter _BegrFilterFilter { get { return m_BegrFilterFilter; } }

        /// <summary>
        /// Read in OnEnter and VerversMeetstaatRelatie. Setting it to false makes
        /// VerversMeetstaatRelatie leave the status bar message empty.
        /// </summary>
        [Browsable(false)]
        public bool _ToonMeetstaatRelatie
        {
            get { return m_ToonMeetstaatRelatie; }
            set { m_ToonMeetstaatRelatie = value; }
        }
        #endregion
        #region private methoden
        #region Hulpmethodes
        private System.Windows.Forms.TreeView GeefTreeView()
        {
            return _UcTree.TreeView;
        }
        #endregion

        #region Initialisatie en afsluiting
        /// <summary>
        /// Maakt het grid indien nodig.
        /// </summary>
        private void MaakGridsControl()
        {
            // Creates the titled section once and adds it to this control. MaakGrid and
            // MaakFilterGrid both add their grid to this section, so it must exist before either
            // runs.
            if (m_UcGridSectie == null)
            {
                m_UcGridSectie = new BucTitel();
                m_UcGridSectie.Dock = DockStyle.Fill;
                this.Controls.Add(m_UcGridSectie);
                m_UcGridSectie.Enter += UcGridSectie_Enter;
                m_UcGridSectie.Leave += UcGridSectie_Leave;
            }
        }

        /// <summary>
        /// Voorkomt het instellen van tabstop bij enter van het gridsdeel.
        /// </summary>
        private void UcGridSectie_Enter(object sender, EventArgs e)
        {
            // TabStop is turned off while focus is inside the section and turned back on in the
            // Leave handler below.
            m_UcGridSectie.TabStop = false;
        }

        /// <summary>
        /// Herstelt de tabstopproperty van het gridsdeel bij leave van het deel.
        /// </summary>
        private void UcGridSectie_Leave(object sender, EventArgs e)
        {
            m_UcGridSectie.TabStop = true;
        }

        /// <summary>
        /// Maakt de grids die in dit deel van het begrotingsscherm worden gebruikt.
        /// </summary>
        public override void MaakGrid(BTabelOpmaak opmaak, bool tekenen)
        {
            // maak de userscontrols
            MaakGridsControl();

            // maak datagrids
            if (m_TradRefChild != null)
            {
                // The new navigation grid is stored both in the base class slot _UcGrid_prot and
                // in m_NavgrnGrid. Nothing is created when m_TradRefChild is null.
                _UcGrid_prot = m_NavgrnGrid = new BTucBegrotingGrid(m_TradRefChild, this, m_BegrotingUi, opmaak);
                if (m_NavgrnGrid != null)
                {
                    // Mode 1 installs the delegates that every grid gets and also the
                    // navigation-only ones: drag and drop, row header double-click, Alt+arrow,
                    // refresh, active row and row drawing.
                    InstalleerWijzigGridDelegates(m_NavgrnGrid, 1);
                    m_UcGridSectie.Controls.Add(m_NavgrnGrid);
                    m_NavgrnGrid.Name = "BTucBegrotingGridNavigatie";
                    m_NavgrnGrid.TabIndex = 0;
                    // Enter and Leave switch the menus and the layout combo; VisibleChanged
                    // attaches or detaches the active-row delegate.
                    m_NavgrnGrid.Enter += KlassiekGrid_Enter;
                    m_NavgrnGrid.Leave += KlassiekGrid_Leave;
                    m_NavgrnGrid.VisibleChanged += KlassiekGrid_VisibleChanged;
                }
            }
        }

        private void m_NavgrnGrid_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }

        public void KlassiekGrid_Enter_ZwevendeForm()
        {
            // Public entry for callers that have no event to forward. KlassiekGrid_Enter ignores
            // both of its arguments, so passing null is enough.
            KlassiekGrid_Enter(null, null);
        }

        /// <summary>
        /// Stelt de menu's in als het klassieke grid de focus krijgt.
        /// </summary>
        void KlassiekGrid_Enter(object sender, EventArgs e)
        {
            KlassiekGrid_EnterActies();
        }

        /// <summary>
        /// Activeert het grid en koppelt het actieve grid aan de digitizer.
        /// </summary>
        internal void KlassiekGrid_EnterActies()
        {
            // Uses the FilterGrid view key while either filter flag is set, so menus match the
            // grid that is actually in use.
            if (IsFilterView())
                ActiveerGrid(m_DetailOpmaakUi, EViewKey.FilterGrid);
            else
                ActiveerGrid(m_DetailOpmaakUi, EViewKey.KlassiekGrid);
            // When a digitizer form is open, it is pointed at the child's active grid so that
            // measurements go to the grid that just gained focus.
            if ((_client._DigitizerForm != null))
                _client._DigitizerForm._Grid = m_TradRefChild._ActieveGrid;
        }

        /// <summary>
        /// Zet de menu's voor het actieve grid.
        /// </summary>
        private void ActiveerGrid(BTabelOpmaakUi opmaakui, EViewKey ctrl)
        {
            // Does nothing when there is no child window. Otherwise it sets the menu items for the
            // view key, marks that view as the active user control, fills the layout combo with
            // opmaakui and refreshes two menu statuses.
            if (m_TradRefChild != null)
            {
                _activeerMenukeuzes.ZetMenuKeuzes(ctrl, true, this.GetType());
                m_TradRefChild._UcInChild.SetActiefUc(ctrl);
                m_TradRefChild.VulOpmakenCombo(true, opmaakui);
                m_TradRefChild.SetMenuStatus(BGridChild.EMenuStatus.RglAut);
                m_TradRefChild.SetMenuStatus(BGridChild.EMenuStatus.KlmVast);
            }
        }

        /// <summary>
        /// Stel de menu's in als het klassieke grid de focus verliest.
        /// </summary>
        void KlassiekGrid_Leave(object sender, EventArgs e)
        {
            // The pending cell edit is stored before the layout combo is cleared. The grid is then
            // registered with the focus control so it can be found again later.
            m_TradRefChild.BewaarCel();
            m_TradRefChild.VulOpmakenCombo(false, null);
            _focusControle.BgrControlRegistreren(m_TradRefChild._ActieveGrid);
        }

        void KlassiekGrid_VisibleChanged(object sender, EventArgs e)
        {
            // OnActieveRij is attached only while the grid is visible, so a hidden navigation grid
            // (for example during filter view) does not drive the companion grids or the tree
            // sync.
            if (m_NavgrnGrid.Visible)
            {
                // Zet actie bij veranderen actieve rij
                m_NavgrnGrid._ActieveRijDlgte = new ActieveRijDlgte(OnActieveRij);

                // Zet het inklappen/uitklappen teken in 1e kolom op elk regeltype.
                m_NavgrnGrid.VerversFunctieIndicatie();
            }
            else
            {
                m_NavgrnGrid._ActieveRijDlgte = null;
            }
        }
        #endregion

        #region Instellen grid-eigenschappen
        public void LeesSpecialeKleuren(bool geforceerd)
        {
            // The operator | on two bools gives the same result as ||. Entry 0 of
            // GeefSpecialeKleur fills the not-active colour and entry 1 fills the not-printed
            // colour. When the grid returns Empty for either, orange or red is used, so the
            // colours are never left Empty after this method.
            if (s_NietActiefKleur == System.Drawing.Color.Empty | geforceerd)
            {
                s_NietActiefKleur = BucGrid.GeefSpecialeKleur(0);
                if (s_NietActiefKleur == System.Drawing.Color.Empty) s_NietActiefKleur = System.Drawing.Color.Orange;
            }
            if (s_NietAfdrukkenKleur == System.Drawing.Color.Empty | geforceerd)
            {
                s_NietAfdrukkenKleur = BucGrid.GeefSpecialeKleur(1);
                if (s_NietAfdrukkenKleur == System.Drawing.Color.Empty) s_NietAfdrukkenKleur = System.Drawing.Color.Red;
            }
        }

        public void LeesMeldingenStatus()
        {
            // A missing setting counts as true, meaning the UMC question is asked. Calling this
            // again after the setting changes refreshes the value for every instance.
            s_VraagBijUmcWijziging = _lanraVan.Messages.ShowMessageUmcMiddel.Value.GetValueOrDefault(true);
        }
        #endregion
        #endregion Initialisatie en afsluiting

        #region Filteren

        /// <summary>
        /// Maakt het filtergrid indien nodig.
        /// </summary>
        private void MaakFilterGrid()
        {
            // The filter table wraps the same BBegrotingUi as the navigation grid. The filter grid
            // takes the navigation grid's layout and starts hidden; FilterView and
            // SetVensterStatus make it visible.
            m_BegrFilterFilter = new BBegrFilterFilter(m_BegrotingUi, ".xse", 3);
            m_FilterGrid = new BucBegrotingFilterGrid(m_TradRefChild, this, m_BegrotingUi, m_BegrFilterFilter, m_NavgrnGrid._Opmaak);
            m_FilterGrid.Visible = false;

            if (m_FilterGrid != null)
            {
                // Layout is suspended while the grid is set up and docked, and resumed at the end
                // of this block.
                m_FilterGrid.SuspendLayout();

                // Initialiseer Filtergrid
                m_FilterGrid.InitGrid();
                // Draws rows only when the filter already has rows. An empty filter grid stays
                // undrawn until Filteren fills it.
                if (m_BegrFilterFilter.AantalRijen() > 0)
                    m_FilterGrid.Tekenen();

                IBegroting begr = GeefBegroting();
                m_FilterGrid.BSetTypeCurrencySymbol(-1, -1, begr._BasisValuta._Teken);

                m_UcGridSectie.Controls.Add(m_FilterGrid);
                m_FilterGrid.TabIndex = 4;
                m_FilterGrid._AutoRegel = false;
                m_FilterGrid.Dock = DockStyle.Fill;
                m_FilterGrid.Enter += FilterGrid_Enter;
                m_FilterGrid.Leave += FilterGrid_Leave;
                m_FilterGrid.VisibleChanged += FilterGrid_VisibleChanged;
                m_FilterGrid._VerversenDlgte = VerversenFilterGrid;

                // Row drawing goes through OnTekenRij, so filtered rows get the same status
                // colours as the navigation grid.
                m_FilterGrid._TekenRijDlgte = new TekenRijDlgte(OnTekenRij);

                m_FilterGrid.ResumeLayout();
            }
        }

        public void VerversenFilterGrid(ETeVerversen teVerversen)
        {
            // The hourglass stays on for the whole refresh and is reset when the using block
            // disposes it. The active row is remembered only when the filter grid has focus,
            // because only then is the row restored.
            using (new BZandloper())
            {
                int actieveRij = -1;
                bool focusFilterGrid = false;
                if (m_FilterGrid._Focused)
                {
                    actieveRij = m_FilterGrid.BGetActiveRowIndex();
                    focusFilterGrid = true;
                }

                // Recalculates the whole begroting first and then the filter's own figures, so
                // both the redraw and the filter comparison below see current values.
                GeefBegroting().Rekenen(ERekendiepte.Alles);
                m_BegrFilterFilter.Rekenen();

                m_TradRefChild.ToonTitel();
                // With the Grid bit set, drawing is suspended, the filter is rebuilt and compared
                // with the copy taken before the rebuild. A changed filter clears and redraws
                // every row; an unchanged one redraws only rows marked as changed.
                if ((teVerversen & ETeVerversen.Grid) != 0)
                {
                    m_FilterGrid.Hertekenen(false);
                    int[] origFilter = m_BegrFilterFilter.GeefFilter();
                    m_BegrFilterFilter.FilterVerversen();
                    if (m_BegrFilterFilter.VergelijkFilter(origFilter))
                    {
                        // Filter is anders, dus alles opnieuw tekenen.
                        m_FilterGrid.WisGegevens(false);
                        m_FilterGrid.Tekenen();
                    }
                    else
                    {
                        m_FilterGrid.TekenGewijzigdeRijen();
                    }
                    m_FilterGrid.Hertekenen(true);
                }
                else
                {
                    // Without the Grid bit the filter is still rebuilt, so the row mapping stays
                    // current, but nothing is redrawn.
                    m_BegrFilterFilter.FilterVerversen();
                }

                // The remembered row can be past the end after the filter shrinks. For example,
                // row 5 with only 4 filtered rows left becomes -1, so no row is restored and the
                // companion grids are left alone.
                if (actieveRij >= m_FilterGrid.BGetRowCount())
                    actieveRij = -1;
                else if (actieveRij != -1)
                {
                    // The filter's StuIndex is one higher than the regel index that the regel
                    // filter uses, so one is subtracted before refreshing the companion grids.
                    int aktiefRegelNr = m_BegrFilterFilter.StuIndex(actieveRij) - 1;
                    VerversRegelVensterEnRegelTotalen(aktiefRegelNr);
                }

                // Focus is restored only when the filter grid had focus before the refresh;
                // BShowActiveCell then scrolls the active cell into view.
                if (focusFilterGrid)
                {
                    if (actieveRij != -1)
                        m_FilterGrid.BSetActiveRowIndex(actieveRij);
                    m_FilterGrid.BShowActiveCell(EGridToonRij.Nearest);
                }
            }
        }

        private void VerversRegelVensterEnRegelTotalen(int rijNr)
        {
            // Each companion grid is refreshed only when visible. The shared filter is changed
            // only when its first entry differs from rijNr. For example, with entry 7 and rijNr 7
            // the filter is kept and only the row is redrawn.
            if (m_RegelVensterGrid.Visible)
            {
                int aktiefRegelNr;
                if (m_BegrRegelFilter.GeefFilter()[0] != rijNr)
                {
                    m_BegrRegelFilter.Filteren(rijNr);
                }

                aktiefRegelNr = rijNr;
                m_RegelVensterGrid.TekenRegelVensterRegel(aktiefRegelNr);
            }
            if (m_RegelTotalenGrid.Visible)
            {
                int aktiefRegelNr;
                if (m_BegrRegelFilter.GeefFilter()[0] != rijNr)
                {
                    m_BegrRegelFilter.Filteren(rijNr);
                }

                aktiefRegelNr = rijNr;
                m_RegelTotalenGrid.TekenRegelTotalenRegel(aktiefRegelNr);
            }
        }

        public bool ValideerOpdracht(BOpdracht opdracht)
        {
            // Outside filter mode every opdracht is accepted. In filter mode the decision goes to
            // the static BBegrFilterFilter.ValideerOpdracht.
            return (_Mode != ETreeGridMode.Filter) || (BBegrFilterFilter.ValideerOpdracht(opdracht));
        }

        public void FilterView(bool filteren)
        {
            // Hides the navigation grid when entering filter view. When leaving, the tree becomes
            // visible only if it contains controls and the child window remembered it as visible
            // in OrgTreeVisible.
            m_NavgrnGrid.Visible = !filteren;
            bool treeViewzichtbaar = !filteren;
            if (!filteren)
            {
                if (_UcTree.Controls.Count < 1)
                    treeViewzichtbaar = false;
                else
                    treeViewzichtbaar = m_TradRefChild.OrgTreeVisible;
            }
            _UcTree.Visible = treeViewzichtbaar;
            // The tree view is disabled while filtering, so tree selection cannot move the hidden
            // navigation grid.
            GeefTreeView().Enabled = !filteren;
            ((BTucBegrotingGrid)m_NavgrnGrid)._FilterView = filteren;
            // Wijzig correcte Mode
            if (filteren)
            {
                // In filter mode this control becomes the begroting's opdracht validator, and the
                // view number switches to FilterGrid so new opdrachten are tagged with that view.
                m_BegrotingUi.OpdrachtValidator = this;
                WijzigMode(ETreeGridMode.Filter);
                m_BegrotingUi._ViewNr = EViewKey.FilterGrid;
            }
            else
            {
                // Leaving filter mode removes the validator and hides the filter grid. The view
                // number goes back to KlassiekGrid only when it was FilterGrid; any other view
                // stays as it was.
                m_BegrotingUi.OpdrachtValidator = null;
                WijzigMode(ETreeGridMode.Navigatie);
                m_FilterGrid.Visible = false;

                if (m_BegrotingUi._ViewNr == EViewKey.FilterGrid) m_BegrotingUi._ViewNr = EViewKey.KlassiekGrid;
            }
            // The title is refreshed at the end in both directions, after mode and view number
            // have changed.
            m_TradRefChild.ToonTitel();
        }

        /// <summary>
        /// filter de regels
        /// </summary>
        public bool Filteren(BSelectie selectieOud, string bestandNaam)
        {
            // When the filter refuses the selection, the method returns false and the filter grid
            // keeps its old rows.
            bool filterOk = m_BegrFilterFilter.Filteren(selectieOud, bestandNaam);
            if (!filterOk)
                return filterOk;
            m_FilterGrid.WisGegevens(false);
            m_FilterGrid.Tekenen();
            // After a successful filter, the companion grids follow the first filtered row, again
            // using StuIndex minus one as the regel index.
            if (m_BegrFilterFilter.AantalRijen() > 0)
            {
                int aktiefRegelNr = m_BegrFilterFilter.StuIndex(0) - 1;
                VerversRegelVensterEnRegelTotalen(aktiefRegelNr);
            }
            return filterOk;
        }

        public bool IsFilterView()
        {
            // True when either the navigation grid's _FilterView flag or the tree-grid mode says
            // filter. KlassiekGrid_EnterActies and SetVensterStatus use this to pick the grid.
            return (((BTucBegrotingGrid)m_NavgrnGrid)._FilterView || (_Mode == ETreeGridMode.Filter));
        }
        /// <summary>
        /// Stelt de menu's in als het filtergrid de focus krijgt.
        /// </summary>
        void FilterGrid_Enter(object sender, EventArgs e)
        {
            ActiveerGrid(m_DetailOpmaakUi, EViewKey.FilterGrid);
        }

        /// <summary>
        /// Stel de menu's in als het filtergrid de focus verliest.
        /// </summary>
        void FilterGrid_Leave(object sender, EventArgs e)
        {
            // The null-conditional call lets a Leave after the child window has gone pass without
            // error.
            m_TradRefChild?.VulOpmakenCombo(true, null);
        }

        void FilterGrid_VisibleChanged(object sender, EventArgs e)
        {
            // The order is the reverse of the navigation grid handler: markers are refreshed
            // first, then the active-row delegate is attached. Hiding detaches the delegate so a
            // hidden filter grid does not move the companion grids.
            if (m_FilterGrid.Visible)
            {
                // Zet het inklappen/uitklappen teken in 1e kolom op elk regeltype.
                m_FilterGrid.VerversFunctieIndicatie();
                // Zet actie bij veranderen actieve rij
                m_FilterGrid._ActieveRijDlgte = new ActieveRijDlgte(OnActieveRij);
            }
            else
            {
                m_FilterGrid._ActieveRijDlgte = null;
            }
        }
        #endregion

        #region Regeltotalenvenster
        public BTucRegelTotalenGrid MaakRegelTotalenGrid()
        {
            // Filter regels alleen voorbereiden indien nodig
            if (m_BegrRegelFilter == null)
            {
                // When created here, the shared filter starts on the navigation grid's active row
                // and is put in TOEN read-only mode. If MaakRegelVensterGrid created it first,
                // this block is skipped and no read-only mode is set.
                m_BegrRegelFilter = new BBegrRegelFilter(m_BegrotingUi);
                m_BegrRegelFilter.Filteren(_UcGrid.BGetActiveRowIndex());
                m_BegrRegelFilter.ZetAlleenLezen(BGefilterdeTabel.EFilterMutatieMode.TOEN);
            }

            // Maak het RegelTotalenGrid indien nodig.
            if (m_RegelTotalenGrid != null) return m_RegelTotalenGrid;

            IBegroting begr = GeefBegroting();
            m_RegelTotalenOpmaakUi.Inlezen(m_BegrotingUi, begr._OpmRTot, false);
            m_RegelTotalenGrid = new BTucRegelTotalenGrid(this, m_BegrRegelFilter, m_RegelTotalenOpmaakUi._Opmaak, false);
            // The grid is handed to the child window under EViewKey.RegelTotalen; its placement
            // and visibility are managed there.
            m_TradRefChild.Toevoegen(m_RegelTotalenGrid, m_RegelTotalenOpmaakUi, this, EViewKey.RegelTotalen);

            return m_RegelTotalenGrid;
        }

        /// <summary>
        /// Maakt het regelvenstergrid indien nodig.
        /// </summary>
        /// <returns>Het regelvenstergrid.</returns>
        public BTucRegelVensterGrid MaakRegelVensterGrid()
        {
            // Filter regels alleen voorbereiden indien nodig
            if (m_BegrRegelFilter == null)
            {
                // Same lazy creation of the shared filter as in MaakRegelTotalenGrid, but without
                // setting a read-only mode.
                m_BegrRegelFilter = new BBegrRegelFilter(m_BegrotingUi);
                m_BegrRegelFilter.Filteren(_UcGrid.BGetActiveRowIndex());
            }

            // Maak het RegelVensterGrid indien nodig
            if (m_RegelVensterGrid != null) return m_RegelVensterGrid;

            IBegroting begr = GeefBegroting();
            string mgrOpmakenRegelVenster = begr._OpmRVen;
            // An empty layout name in the begroting falls back to the default regelvenster layout
            // from the resources.
            if (string.IsNullOrEmpty(mgrOpmakenRegelVenster))
                mgrOpmakenRegelVenster = ProjectResources.TROpmaakRegelVenster;

            m_RegelVensterOpmaakUi.Inlezen(m_BegrotingUi, mgrOpmakenRegelVenster, true);
            m_RegelVensterGrid = new BTucRegelVensterGrid(this, m_BegrRegelFilter, false, m_RegelVensterOpmaakUi);
            m_RegelVensterGrid._Opmaak = m_RegelVensterOpmaakUi._Opmaak;
            BTucRegelVensterGrid groep = m_RegelVensterGrid;
            // Button clicks in the regelvenster go to the same OnButtonClicked as the navigation
            // grid, so the REGEL_NIET_ACTIEF and REGEL_NIET_AFDRUKKEN buttons toggle status from
            // either grid.
            groep._BButtonClickedDlgte += OnButtonClicked;
            m_RegelVensterGrid.Enter += RegelVensterGrid_Enter;
            m_RegelVensterGrid.Leave += RegelVensterGrid_Leave;
            // Created hidden; VerversRegelVensterEnRegelTotalen, OnActieveRij and
            // RekenenAgvStatusWijziging only draw into it while it is visible.
            m_RegelVensterGrid.Visible = false;
            m_TradRefChild.Toevoegen(m_RegelVensterGrid, m_RegelVensterOpmaakUi, this, EViewKey.RegelVenster);

            return m_RegelVensterGrid;
        }

        void RegelVensterGrid_Enter(object sender, EventArgs e)
        {
            // On entry the regelvenster becomes the active user control and its menu functions are
            // switched on. Leave switches them off again.
            m_TradRefChild._UcInChild.SetActiefUc(EViewKey.RegelVenster);
            m_TradRefChild.SetMenuStatus(BGridChild.EMenuStatus.RglAut);
            m_TradRefChild.SetMenuFuncties(EViewKey.RegelVenster, true);
        }

        void RegelVensterGrid_Leave(object sender, EventArgs e)
        {
            // A cell edit still pending in the regelvenster is stored before the menu functions
            // are switched off.
            if (m_RegelVensterGrid._WijzigingInCel)
                m_TradRefChild.BewaarCel();
            m_TradRefChild.SetMenuFuncties(EViewKey.RegelVenster, false);
        }

        internal void RegelVensterVerversen(int gridRij)
        {
            // Als Regelvenster actief is en geactiveerd is
            if (m_TradRefChild.RegelVensterVisible
                && m_TradRefChild._UcRegelVensterGrid != null
                && gridRij <= _UcGrid.BGetRowCount())
            {
                // Aktieve regel uitlezen
                int atciveRegelNr = m_BegrotingUi.StuIndex(gridRij);
                // Draws only when the row maps to a structure index of zero or more. Unlike
                // OnActieveRij, the index is passed without subtracting one. gridRij may equal the
                // row count because the check above uses <=.
                if (atciveRegelNr >= 0)
                {
                    m_TradRefChild._UcRegelVensterGrid.TekenRegelVensterRegel(atciveRegelNr);
                }
            }
        }

        #endregion

        #region Macro's

        public void BewaarVensterStatus()
        {
            // Stores the dock, visibility and size of both companion grids as begrotingsgegevens.
            // LeesEnVerwerkVensterStatus reads them back under the same keys.
            SchrijfVensterStatus(m_RegelTotalenGrid, "_REGELTOTALENGRID");
            SchrijfVensterStatus(m_RegelVensterGrid, "_REGELVENSTERGRID");
        }

        /// <summary>
        /// Bewaart dock, zichtbaarheid en breedte of hoogte van een venster als begrotingsgegeven.
        /// </summary>
        private void SchrijfVensterStatus(UserControl ctrl, string key)
        {
            // A grid that was never created is skipped without writing anything.
            if (ctrl == null)
                return;

            int dock = (int)ctrl.Dock;
            bool visible = ctrl.Visible;
            // Width is stored for grids docked left or right; for every other dock the height is
            // stored. For example, a visible grid docked Bottom (DockStyle value 2) with height
            // 180 gives "2,T,180".
            int breed = ctrl.Dock == DockStyle.Left || ctrl.Dock == DockStyle.Right ? ctrl.Width : ctrl.Height;
            string waarde = string.Format("{0},{1},{2}", dock, visible ? "T" : "F", breed);

            IBegroting begr = GeefBegroting();
            BBegrotingsGegeven gg = begr._Bgv.MaakBegrotingsGegeven(key, EGgvTpe.Tekst, "Vensterstatus");
            // The begroting is marked changed only when the stored text actually differs.
            // GewijzigdGeenOpdracht marks the change without creating an undoable opdracht.
            if (gg._Wde != waarde)
            {
                gg._Wde = waarde;
                begr.GewijzigdGeenOpdracht();
            }
        }
        #endregion Macro's

        #region Moet nog opgeschoond worden

        public EViewKey GeefHuidigeContext()
        {
            // Always returns KlassiekGrid, whatever grid or mode is active.
            return EViewKey.KlassiekGrid;
        }

        public static IBegrotingTabel GeefBegrotingTabel(BucGrid grid)
        {
            // Returns null when the grid's table does not implement IBegrotingTabel; the callers
            // in this class use the result without checking.
            return grid._Tabel as IBegrotingTabel;
        }
        #region instantie methoden

        public IBegrotingTabel GeefBegrotingTabel()
        {
            // Instance form of the static overload, always for the current _UcGrid.
            return _UcGrid._Tabel as IBegrotingTabel;
        }

        /// <summary>
        /// geef de structuurlijst
        /// </summary>
        /// <returns></returns>
        IStructuur GeefStuctuurLijst()
        {
            return GeefBegroting()._Stu;
        }

        /// <summary>
        /// geef de opdrachtbeheerder
        /// </summary>
        /// <returns></returns>
        IBegroting GeefBegroting()
        {
            // Every "begroting" access in this class goes through m_BegrotingUi._Begroting, so the
            // control always works on the begroting it was constructed with.
            return m_BegrotingUi._Begroting;
        }
        #region Methoden van BgrGrid

        void InstalleerWijzigGridDelegates(BucGrid grid, int mode)
        {
            // mode 0 and higher: every grid gets special cell types and the button handler. The
            // cell type delegate is set only when none is installed, but the button handler is
            // added with += on each call.
            if (mode >= 0) // for all grids
            {
                if (grid._GeefSpeciaalCelTypeDlgte == null)
                    grid._GeefSpeciaalCelTypeDlgte = new Grid_GeefSpeciaalCelTypeDlgte(GeefSpeciaalCelType);
                grid.BInstallButtonClickedEvent();
                grid._BButtonClickedDlgte += OnButtonClicked;
            }

            // mode 1 and higher: navigation grids also get refresh, drag-start, active column,
            // active row and row drawing delegates. The editing delegates inside are skipped for a
            // read-only begroting.
            if (mode >= 1)	// for navigation/attentiepunt grid
            {
                if (!m_BegrotingUi.AlleenLezen())
                {
                    grid._RijKopDubbelKlikDlgte = new RijKopDubbelKlikDlgte(OnRijKopDubbelKlik);
                    grid._DragOverDlgte = new Grid_DragOverDlgte(TreeGrid_DragOver);
                    grid._DragDropDlgte = new Grid_DragDropDlgte(Grid_DragDrop);
                    grid._AltPijltjeDlgte = OnAltPijltjeInGrid;
                }
                grid._VerversenDlgte = Verversen;
                grid._DoDragDropDlgte = m_TradRefChild.Grid_DoDragDrop;

                grid._ActieveKolomDlgte = OnActieveKolom;
                // Actie bij veranderen actieve rij
                grid._ActieveRijDlgte = new ActieveRijDlgte(OnActieveRij);

                // Regel tekenen
                grid._TekenRijDlgte = new TekenRijDlgte(OnTekenRij);
            }
        }
        #endregion Methoden van BgrGrid

        public bool IsVensterZichtbaar(string key)
        {
            // Only the visibility flag is needed, so width and dock are read into throw-away
            // locals.
            int breed = 0;
            int dock;
            return LeesEnVerwerkVensterStatus(key, ref breed, out dock);
        }

        public bool LeesEnVerwerkVensterStatus(string key, ref int breed, out int dock)
        {
            // Defaults: dock 0, not visible, and breed keeps whatever value the caller passed in.
            // A missing or empty gegeven returns false without touching breed.
            dock = 0;
            bool visible = false;
            BBegrotingsGegeven gg = GeefBegroting()._Bgv.GeefBegrotingsGegeven(key);
            if (gg != null && !String.IsNullOrEmpty(gg._Wde))
            {
                // Parses text written by SchrijfVensterStatus, such as "2,T,180" giving dock 2,
                // visible true, breed 180. Int32.Parse and Char.Parse throw on malformed parts
                // rather than returning false.
                String[] defeuren = gg._Wde.Split(',');
                if (defeuren.Length >= 2)
                {
                    dock = Int32.Parse(defeuren[0].Trim());
                    visible = Char.Parse(defeuren[1].Trim()) == 'T';
                    breed = Int32.Parse(defeuren[2].Trim());
                }
            }
            return visible;
        }

        private void MenuItemLoggen(string naam)
        {
            // Every menu handler below logs its own method name through this helper, prefixed with
            // the class name.
            _telemetryClient.TrackMenuItem("BTucBegroting." + naam);
        }

        #endregion Moet nog opgeschoond worden

        #region Cellstyles
        public bool MaakSpeciaalCelType(BucGrid grid, BOpmaakKolom ok, int kIndex, int rIndex)
        {
            // Always false; no special cell types are built here. Special types come from
            // GeefSpeciaalCelType instead.
            return false;
        }

        public FarPoint.Win.Spread.CellType.ICellType GeefSpeciaalCelType(BOpmaakKolom ok)
        {
            FarPoint.Win.Spread.CellType.ICellType celType = null;
            // Chooses a picture-box cell type by table column: IsBlokkade and REGEL_NIET_ACTIEF
            // share the active-mode image list, REGEL_NIET_AFDRUKKEN uses the print-mode list and
            // METING_COMPLEMENTAIR the measurement list. Any other column returns null.
            switch (ok._TabelKolomNr)
            {
                case (int)BBegrotingsRegel.EGegeven.IsBlokkade:
                    celType = _UcGrid.GeefPictureBoxCellType(m_TradRefChild._ilActModus);
                    break;
                case (int)BTucBegrotingGrid.EBgrGridNavKolom.REGEL_NIET_ACTIEF:
                    celType = _UcGrid.GeefPictureBoxCellType(m_TradRefChild._ilActModus);
                    break;
                case (int)BTucBegrotingGrid.EBgrGridNavKolom.REGEL_NIET_AFDRUKKEN:
                    celType = _UcGrid.GeefPictureBoxCellType(m_TradRefChild._ilAfdModus);
                    break;
                case (int)BTucBegrotingGrid.EBgrGridNavKolom.METING_COMPLEMENTAIR:
                    celType = _UcGrid.GeefPictureBoxCellType(m_TradRefChild._ilMeten);
                    break;
            }
            return celType;
        }
        #endregion
        #endregion Overrides en delegates

        // methoden
        #region Status wijzigingen

        /// <summary>
        /// Zet de actief-status van een regel.
        /// </summary>
        public void SetActiefStatus(int rij, int setmode, bool rekenen)
        {
            // setmode -1 toggles _Actief, 0 sets it false and 1 sets it true. For a BElement
            // _Actief is not touched; only SetVastPrijs runs, and it reacts only to -1.
            IBegrotingTabel tabel = GeefBegrotingTabel();
            int bRij = rij;
            int statusOud = -1;
            IBegrotingsRegel br = tabel.GeefBegrotingsRegel(bRij);
            BElement be = br as BElement;
            if (be != null)
            {
                statusOud = be._Stt;
                SetVastPrijs(be, -1);
            }
            else if (br != null)
            {
                statusOud = br._Stt;
                switch (setmode)
                {
                    case -1: br._Actief = !br._Actief; break;
                    case 0: br._Actief = false; break;
                    case 1: br._Actief = true; break;
                }
            }
            // The status word is compared before and after; StatusGewijzigd registers an opdracht
            // only when it changed.
            int statusNieuw = br._Stt;
            StatusGewijzigd(tabel.StuIndex(rij), statusOud, statusNieuw, true);

            // Menu handlers pass rekenen false for each row of a selection and call
            // RekenenAgvStatusWijziging once afterwards. StatusGewijzigd still receives true, so
            // the flag is set for that final call.
            if (rekenen)
                RekenenAgvStatusWijziging();
        }

        public void ToggleBlokkeerStatus(int rij)
        {
            IBegrotingTabel tabel = GeefBegrotingTabel();
            // The blokkade value is read as an integer. Zero becomes 1 and any other value becomes
            // 0, so 2 would also toggle to 0.
            int oudStatus = ((BBegrotingsRegel)tabel.GeefBegrotingsRegel(rij)).GeefInteger(BBegrotingsRegel.EGegeven.IsBlokkade);
            int nieuwStatus = oudStatus == 0 ? 1 : 0;
            BlokkeerStatusGewijzigd(tabel.StuIndex(rij), oudStatus, nieuwStatus);
            // Redraws only the rows marked as changed; no recalculation is requested for a
            // blokkade change.
            _UcGrid.TekenGewijzigdeRijen();
        }

        private void SetVastPrijs(BElement elt, int setmode)
        {
            // Toggles the vaste-prijs flag only for the toggle mode (-1) and only when the
            // begroting applies vaste prijzen; otherwise the element is left as it was.
            if ((setmode == -1) && m_BegrotingUi._Begroting._VastPrijsToepassen)
            {
                elt._VastPrijs = !elt._VastPrijs;
            }
        }

        private void SetAttentieStatus(object sender, int rij)
        {
            // setmode 0 sends SetRegelStatus down its non-toggle branch, which reads the clicked
            // StateButtonTool in sender.
            SetRegelStatus(sender, rij, 0, true);
        }

        /// <summary>
        ///  Wijzigt de regelstatus, o.a. voor de attentiecode.
        /// </summary>
        public void SetRegelStatus(object sender, int rij, int setmode, bool rekenen)
        {
            // rekenen2 may be replaced below, so recalculation follows whether _Actief actually
            // changed instead of what the caller asked for.
            bool rekenen2 = rekenen;
            bool toggled = false;
            IBegrotingTabel tabel = GeefBegrotingTabel();
            int bRij = rij;
            IBegrotingsRegel br = tabel.GeefBegrotingsRegel(bRij);

            int statusOud = br._Stt;

            // Toggle cycles by type. Element: STANDAARD ↔ NIET_AFDRUKKEN. Commentaar and
            // Opslagpost: STANDAARD → ATTENTIE → ONDERLINING_TOTALEN → STANDAARD. Other types:
            // STANDAARD → NIET_BEWERKEN → TE_VULLEN → ONDERLINING_TOTALEN → ATTENTIE → STANDAARD.
            // Each step is tested with HeeftStatus in that order, so the first match wins.
            if (setmode == -1)
            {
                // Toggle regelstatus
                if (br._OnderbouwingType == EOnderbouwing.Element)
                {
                    if (br._AfdrukStatus == ERegelStatus.STANDAARD)
                        br.WijzigRegelStatus(ERegelStatus.NIET_AFDRUKKEN);
                    else if (br.HeeftStatus(ERegelStatus.NIET_AFDRUKKEN))
                        br.WijzigRegelStatus(ERegelStatus.STANDAARD);
                }
                else if (br._OnderbouwingType == EOnderbouwing.Commentaar || br._OnderbouwingType == EOnderbouwing.Opslagpost)
                {
                    if (br._AfdrukStatus == ERegelStatus.STANDAARD)
                        br.WijzigRegelStatus(ERegelStatus.ATTENTIE);
                    else if (br.HeeftStatus(ERegelStatus.ATTENTIE))
                        br.WijzigRegelStatus(ERegelStatus.ONDERLINING_TOTALEN);
                    else if (br.HeeftStatus(ERegelStatus.ONDERLINING_TOTALEN))
                        br.WijzigRegelStatus(ERegelStatus.STANDAARD);
                }
                else if (br._AfdrukStatus == ERegelStatus.STANDAARD)
                    br.WijzigRegelStatus(ERegelStatus.NIET_BEWERKEN);
                else if (br.HeeftStatus(ERegelStatus.NIET_BEWERKEN))
                    br.WijzigRegelStatus(ERegelStatus.TE_VULLEN);
                else if (br.HeeftStatus(ERegelStatus.TE_VULLEN))
                    br.WijzigRegelStatus(ERegelStatus.ONDERLINING_TOTALEN);
                else if (br.HeeftStatus(ERegelStatus.ONDERLINING_TOTALEN))
                    br.WijzigRegelStatus(ERegelStatus.ATTENTIE);
                else if (br.HeeftStatus(ERegelStatus.ATTENTIE))
                {
                    // From ATTENTIE, the cycle makes two calls, first with ATTENTIE and then with
                    // STANDAARD, which ends the cycle back at the standard status.
                    br.WijzigRegelStatus(ERegelStatus.ATTENTIE);
                    br.WijzigRegelStatus(ERegelStatus.STANDAARD);
                }
            }
            else
            {
                // Non-toggle mode: the new state comes from the checked state of the clicked
                // toolbar button and its key decides which status is set.
                StateButtonTool chk = sender as StateButtonTool;
                if (chk != null)
                    toggled = chk.Checked;
                // Holds _Actief before the change. Further down, the ONDERLINING_TOTALEN branch
                // compares against it so that recalculation is requested only when that status
                // change also flipped _Actief.
                bool actiefgewijzigd = br._Actief; 

                // Status is set from the toolbar only in a BTradBegrChild window; other child
                // types leave the regel unchanged.
                if (m_TradRefChild is BTradBegrChild)
                {
                    //	Set/Reset Attentiecode
                    BTucBegrotingGrid navgrid = (BTucBegrotingGrid)_UcGrid;

                    if (br._OnderbouwingType == EOnderbouwing.Element)
                    {
                        if (chk.Key == navgrid._RijOnderbAfdKey)
                        {
                            if (toggled)
                                br.WijzigRegelStatus(ERegelStatus.NIET_AFDRUKKEN);
                            else
                                br.WijzigRegelStatus(ERegelStatus.STANDAARD);
                        }
                    }
                    else
                    {
                        if (chk.Key == navgrid._RegelNietAfdrukkenKey)
                        {
                            if (toggled)
                                br.WijzigRegelStatus(ERegelStatus.ONDERLINING_TOTALEN);
                            else if (br.HeeftStatus(ERegelStatus.ONDERLINING_TOTALEN))
                                br.WijzigRegelStatus(ERegelStatus.STANDAARD);
                            rekenen2 = br._Actief != actiefgewijzigd;

                        }
                        else if (chk.Key == navgrid._RijAttentieKey)
                        {
                            br.WijzigRegelStatus(ERegelStatus.ATTENTIE);
                        }
                    }
                }
            }
            // The new status goes through StatusGewijzigd as an opdracht. A recalculation follows
            // only when one was requested and the status actually changed; then changed rows and
            // the menu are refreshed.
            int statusNieuw = br._Stt;
            StatusGewijzigd(tabel.StuIndex(rij), statusOud, statusNieuw, rekenen2);
            if (rekenen2 && statusOud != statusNieuw) RekenenAgvStatusWijziging();
            _UcGrid.TekenGewijzigdeRijen();

            SetMenuStatus(rij);
        }

        internal void SetNieuwePagina(int rij)
        {
            // The page-break flag toggles only in a BTradBegrChild window. The change is
            // registered with rekenen false, so no recalculation follows.
            int bRij = rij;
            IBegrotingTabel tabel = GeefBegrotingTabel();
            IBegrotingsRegel br = tabel.GeefBegrotingsRegel(bRij);
            if (br != null)
            {
                int oudStatus = br._Stt;
                if (m_TradRefChild is BTradBegrChild)
                {
                    br._NieuwePagina = !br._NieuwePagina;
                    int nieuwStatus = br._Stt;
                    StatusGewijzigd(tabel.StuIndex(rij), oudStatus, nieuwStatus, false);
                    _UcGrid.TekenGewijzigdeRijen();
                    // The menu state is refreshed so that menu items depending on the regel's
                    // status match the new value.
                    SetMenuStatus(rij);				// voor toelaten actieve regels
                }
            }
        }

        private static void SetDefaultRijKopIndicatie(BucGrid grid, int rij)
        {
            // Resetting the header back colour is the "no special status" look that
            // TekenRijKopKleur falls back to.
            grid.ResetRijKopBackColor(rij);
        }

        private void SetNietAfdrukkenIndicatie(BucGrid grid, int rij)
        {
            grid.ZetRijKopStyle((int)BTucBegrotingGrid.EBgrGridNavKolom.REGELSTATUS, rij, c_NietAfdrukken);
        }

        /// <summary>
        /// Stelt de indicatie van passiviteit (regel niet actief) in.
        /// </summary>
        /// <param name="grid">Het grid waar het gaat om.</param>
        /// <param name="rij">Het rijnummer van het gridtabel.</param>
        /// <param name="afdrukken">Geeft aan of de regels wel worden afgedrukt.</param>
        private void SetPassiefIndicatie(BucGrid grid, int rij, bool afdrukken)
        {
            // Inactive rows that are still printed get the not-active header style; inactive rows
            // that are not printed get the not-printed style instead.
            if (afdrukken)
                grid.ZetRijKopStyle((int)BTucBegrotingGrid.EBgrGridNavKolom.REGELSTATUS, rij, c_NietActief);
            else
                SetNietAfdrukkenIndicatie(grid, rij);
        }

        private void SetIngeklaptIndicatie(BucGrid grid, int rij)
        {
            // A collapsed element reuses the row's own style name for its header cell.
            string styleName = grid.GeefRijStyleName(rij);
            grid.ZetRijKopStyle((int)BTucBegrotingGrid.EBgrGridNavKolom.REGELSTATUS, rij, styleName);
        }

        /// <summary>
        ///  Toont het grid dat bij de weergave hoort.
        /// </summary>
        public void SetVensterStatus(BTradRefChild.EWeergave weergave)
        {
            // Only the Klassiek weergave switches grids; any other weergave value leaves both
            // grids as they are.
            if (weergave == BTradRefChild.EWeergave.Klassiek)
            {
                // The filter grid is shown when either filter flag is set, otherwise the
                // navigation grid. WisselBucGrid then makes the chosen grid the tree-grid's
                // current one.
                if (IsFilterView())
                {
                    m_FilterGrid.Visible = true;
                    WisselBucGrid(m_FilterGrid);
                }
                else
                {
                    m_NavgrnGrid.Visible = true;
                    WisselBucGrid(m_NavgrnGrid);
                }
            }
        }

        public void TekenRijKopKleuren(BucGrid grid)
        {
            // Walks every grid row through the grid's own table, so it also works for the filter
            // grid, whose rows map to different regels.
            IBegrotingTabel tabel = GeefBegrotingTabel(grid);

            for (int index = 0; index < grid.BGetRowCount(); index++)
            {
                IBegrotingsRegel br = tabel.GeefBegrotingsRegel(index);
                TekenRijKopKleur(grid, br, index);
            }
        }

        public void TekenRijKopKleur(BucGrid grid, IBegrotingsRegel br, int rij)
        {
            // A row with no regel behind it is left unchanged.
            if (br == null) return;

            switch (br._OnderbouwingType)
            {
                // Kostenpost and Opslagpost: an inactive row gets the passive look. The not-active
                // style is used unless ONDERLINING_TOTALEN is set, in which case the not-printed
                // style is used.
                case EOnderbouwing.Opslagpost:
                case EOnderbouwing.Kostenpost:
                {
                    if (!br._Actief)
                        SetPassiefIndicatie(grid, rij, !br.HeeftStatus(ERegelStatus.ONDERLINING_TOTALEN));
                    else
                        SetDefaultRijKopIndicatie(grid, rij);
                    break;
                }
                case EOnderbouwing.Commentaar:
                {
                    if (br.HeeftStatus(ERegelStatus.ONDERLINING_TOTALEN))
                        SetNietAfdrukkenIndicatie(grid, rij);
                    else
                        SetDefaultRijKopIndicatie(grid, rij);
                    break;
                }
                case EOnderbouwing.Element:
                {
                    // Collapse markers on element headers are drawn only in the navigation grid;
                    // filter grid element headers keep their current style.
                    if (!(grid is BucBegrotingFilterGrid))
                    {
                        if (br.HeeftStatus(ERegelStatus.INGEKLAPT))
                            SetIngeklaptIndicatie(grid, rij);
                        else
                            SetDefaultRijKopIndicatie(grid, rij);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Toggle de aanwezigheid van de gekozen regelstatus en vervang bijbehorende 
        /// stuurcode en eventueel de afdrukstatus.
        /// </summary>
        private void ToggleRegelStatusEnVervangStuurcode(IBegrotingTabel tabel, int rij, ERegelStatus regelStatus)
        {
            // Only NIET_BEWERKEN, TE_VULLEN and ONDERLINING_TOTALEN are handled; any other status
            // returns at once.
            if (regelStatus != ERegelStatus.NIET_BEWERKEN && regelStatus != ERegelStatus.TE_VULLEN
                && regelStatus != ERegelStatus.ONDERLINING_TOTALEN) return;

            IBegrotingsRegel br = tabel.GeefBegrotingsRegel(rij);
            if (br != null)
            {
                string stuurcode = null;

                // Turning a status off: a Commentaar regel clears the status directly, while every
                // other type gets a blank stuurcode written below.
                if (br.HeeftStatus(regelStatus))
                {
                    if (br._OnderbouwingType == EOnderbouwing.Commentaar)
                    {
                        br.ZetRegelStatus(regelStatus, false);
                    }
                    else 
                        stuurcode = BStatics.c_Spatie;
                }
                else
                {
                    // Turning a status on writes "," for NIET_BEWERKEN and "." for TE_VULLEN.
                    // ONDERLINING_TOTALEN writes "-" for a Kostenpost but changes the status
                    // directly for any other type. In the stuurcode cases this method writes only
                    // the Stuurcode field and does not set the status itself.
                    switch (regelStatus)
                    {
                        case ERegelStatus.NIET_BEWERKEN: 
                            stuurcode = ",";  
                            break;
                        case ERegelStatus.ONDERLINING_TOTALEN:
                            if (br._OnderbouwingType == EOnderbouwing.Kostenpost)
                                stuurcode = "-";	
                            else
                                br.WijzigRegelStatus(ERegelStatus.ONDERLINING_TOTALEN); 
                            break; 
                        case ERegelStatus.TE_VULLEN: 
                            stuurcode = "."; 
                            break; 
                    }
                }

                // The stuurcode is written only in Navigatie mode, so in filter mode the stuurcode
                // cases leave the regel unchanged.
                if (stuurcode != null && _Mode == BucTreeGrid.ETreeGridMode.Navigatie)
                    tabel.VeldString((int)BBegrotingsRegel.EGegeven.Stuurcode, rij, stuurcode);
            }
        }
        #endregion Statuswijzigen

        #region Bestaande overrides
        internal bool UmcMiddelVraag(BucGrid grid, int rijNr, int tabelKolomNr = -1)
        {
            // When asking is switched off, every change is allowed without a question.
            if (s_VraagBijUmcWijziging != null && s_VraagBijUmcWijziging == false)
                return true;

            BBegrotingUi begrotingsUi = m_TradRefChild._BegrotingUi;
            // A negative column means "the grid's active column".
            if (tabelKolomNr < 0)
                tabelKolomNr = grid._ActieveKolom._TabelKolomNr;

            // Asks only in a UMC begroting and only for middel columns, Tijdsduur or
            // ProductieFactor. Hoeveelheid is always allowed, because it is checked inside that
            // group before the question is built.
            if (tabelKolomNr >= 0 && begrotingsUi._UmcBgr)
            {
                BBegrotingsRegel.EGegeven actieveKolomTpe = (BBegrotingsRegel.EGegeven)tabelKolomNr;

                if (BBegrotingsRegel.IsMiddelGegeven(actieveKolomTpe) || actieveKolomTpe == BBegrotingsRegel.EGegeven.Tijdsduur
                    || actieveKolomTpe == BBegrotingsRegel.EGegeven.ProductieFactor)
                {
                    if (actieveKolomTpe == BBegrotingsRegel.EGegeven.Hoeveelheid)
                        return true;

                    // The question appears only for a Kostenpost whose middel is used by more than
                    // one kostenpost; any other regel type passes.
                    var kostenpost = GeefBegrotingTabel().GeefBegrotingsRegel(rijNr) as BKostenpost;

                    if (kostenpost != null
                        && begrotingsUi._Structuur.IsAantalKostenpostenVanMiddelMeerDan(1, kostenpost))
                    {
                        string bericht = ProjectResources.TRD161;
                        bericht += ProjectResources.TRD1611;
                        string caption = ProjectResources.TRD1612;

                        // Answering No cancels the pending cell change, redraws that single row
                        // and returns false so the caller drops the edit. Yes, or no question at
                        // all, returns true.
                        if (MessageBox.Show(this, bericht, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                        {
                            grid._WijzigingInCel = false;
                            grid.TekenRijen(false, rijNr, rijNr);
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Geeft aan of de begroting meerdere valuta heeft, met eventueel een melding.
        /// </summary>
        internal bool HeeftMeerdereValuta(BBegroting begroting, bool melding)
        {
            // The & operator on two bools behaves like && here. The warning is shown only when
            // melding is true; the result is the same either way.
            bool heeftMeerdereValuta = begroting.HeeftMeerdereValuta();
            if (heeftMeerdereValuta & melding)
            {
                string fouten = string.Format("{0}\r\n{1}", ProjectResources.TRA0036, ProjectResources.TRA0035);
                MessageBox.Show(this, fouten, _lanraVan.GeefApplicatieNaam(),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return heeftMeerdereValuta;
        }


        protected override void OnLoad(EventArgs e)
        {
            // The early return in design mode keeps the designer from touching the tree, grid
            // delegates and runtime services.
            base.OnLoad(e);
            if (this.IsInDesignMode())
                return;

            // Registers SyncGridAfterSelect with the base tree-grid, so tree selection moves the
            // grid.
            SyncGridAfterSelectFunctie(SyncGridAfterSelect);

            this.VisibleChanged += BTucBegroting_VisibleChanged;

            if (_UcTree.BgrClcTvwVerbergen != null)
            {
                // The tree's hide tool may be missing, so its click handler is hooked only when it
                // exists.
                _UcTree.BgrClcTvwVerbergen.ToolClick += cm_BgrClcTvwVerbergen_Click;
            }

            // Initialiseer TreeView
            TreeView tree = GeefTreeView();
            // The tree is emptied before VulTreeView so that it is built once with the root and
            // the documents heading.
            tree.Nodes.Clear();
            tree.MouseDown += Treeview_MouseDown;
            VulTreeView();
        }

        /// <summary>
        /// Selecteert bij de rechtermuisknop de aangeklikte node en kiest het bijbehorende contextmenu.
        /// </summary>
        void Treeview_MouseDown(object sender, MouseEventArgs e)
        {
            // Right-click first selects the node under the mouse, then chooses a context menu by
            // what the node holds: a structure element, the documents heading (matched by its
            // resource text) or a document. Clicking empty space, or any other kind of node,
            // passes an empty menu name.
            if (e.Button == MouseButtons.Right)
            {
                TreeView treeView = GeefTreeView();
                TreeNode node = treeView.GetNodeAt(e.X, e.Y);
                string contextmenu = string.Empty;

                if (node != null)
                {
                    if (!node.IsSelected)
                    {
                        treeView.SelectedNode = node;
                    }

                    if (node.Tag is BStructuurRegel)
                        contextmenu = "Structuur popup menu";
                    else if (node.Text == ProjectResources.Documenten)
                        contextmenu = "Structuur Popup Document Invoegen";
                    else if (node.Tag is BegrotingDocument)
                        contextmenu = "Structuur Document Acties";
                }
                _client.ToolbarsManager.SetContextMenuUltra(_UcTree, contextmenu);
            }
        }

        private void TreeView_NodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
        {
            // dubbelklikken op het document opent het document
            if (e.Node.Tag is BegrotingDocument)
            {
                // Only document nodes react to a double click; structure nodes ignore it.
                m_TradRefChild.WordDocumentOpenen();
            }
        }

        /// <summary>
        /// Toont bij binnenkomst de meetstaatrelatie van de actieve regel.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            // The meetstaat relation is shown on entry only when both the grid and its table have
            // rows and the setting is on.
            base.OnEnter(e);

            IBegrotingTabel tabel = GeefBegrotingTabel();
            if (_UcGrid.BGetRowCount() > 0 && _UcGrid._Tabel.AantalRijen() > 0)
            {
                int stuIndex = tabel.StuIndex(_UcGrid.BGetActiveRowIndex());

                if (m_ToonMeetstaatRelatie)
                    VerversMeetstaatRelatie(stuIndex);
            }
        }
        #endregion

        #region BucGrid afgeerde, overridde of gepassede events
        public void OnActieveKolom(string msg, int newkol)
        {
            // The child window is told about the column change first; the code-picker switch below
            // depends on the new active column.
            m_TradRefChild.OnActieveKolom(msg, newkol);

            // In an editable begroting the code picker is switched on only for Hoeveelheid, the
            // three KOSTENPOST_OPSLAG columns and the four ELEMENT_MEET columns, and off for every
            // other column.
            if (!m_BegrotingUi._AlleenLezen)
            {
                var eltgrid = _UcGrid as BTucBegrotingGrid;
                BBegrotingsRegel.EGegeven kolomTpe = (BBegrotingsRegel.EGegeven)_UcGrid._ActieveKolom._TabelKolomNr;
                if (kolomTpe == BBegrotingsRegel.EGegeven.Hoeveelheid
                    || kolomTpe == BBegrotingsRegel.EGegeven.KOSTENPOST_OPSLAG_VASTPRIJS
                    || kolomTpe == BBegrotingsRegel.EGegeven.KOSTENPOST_OPSLAG_ALGEHEEL
                    || kolomTpe == BBegrotingsRegel.EGegeven.KOSTENPOST_OPSLAG_GECORRIGEERD
                    || kolomTpe == BBegrotingsRegel.EGegeven.ELEMENT_MEETEENHEID
                    || kolomTpe == BBegrotingsRegel.EGegeven.ELEMENT_MEETAANTAL
                    || kolomTpe == BBegrotingsRegel.EGegeven.ELEMENT_MEETLENGTE
                    || kolomTpe == BBegrotingsRegel.EGegeven.ELEMENT_MEETBREEDTE
                    )
                {
                    if (eltgrid != null)
                        eltgrid.KiesCodeEnabled = true;
                }
                else 
                {
                    if (eltgrid != null)
                        eltgrid.KiesCodeEnabled = false;
                }
            }

            // Gewijzigd actievekolom is ook een opdracht
            GeefBegroting()._OpdrachtVzl.Gewijzigd();
        }

        public void OnActieveRij(int ouderij, int nieuwerij)
        {
            IBegrotingTabel tabel = GeefBegrotingTabel();
            // An open long-text dialog follows the new row through the current table and row
            // index.
            if (m_TradRefChild._LangtekstDlg != null && m_TradRefChild._LangtekstDlg.Visible)
            {
                // Extra Ctrl regels / Langteksten
                m_TradRefChild._LangtekstDlg._Tabel = tabel;
                m_TradRefChild._LangtekstDlg._GridRij = nieuwerij;
                m_TradRefChild._LangtekstDlg.Toon();
            }
            int aktiefRegelNr = tabel.StuIndex(nieuwerij);
            int regelIndex = aktiefRegelNr - 1;     // -1 in verband met wortelRegel die niet wordt meegenomen.

            // Each companion grid is refreshed only when it exists, is visible and the shared
            // filter exists. The regelvenster first stores its pending cell so the edit is not
            // lost when the filter moves to another regel.
            if (m_RegelTotalenGrid != null && m_RegelTotalenGrid.Visible && m_BegrRegelFilter != null)
            {
                m_BegrRegelFilter.Filteren(regelIndex);
                m_RegelTotalenGrid.TekenRegelTotalenRegel(regelIndex);
            }

            if (m_RegelVensterGrid != null && m_RegelVensterGrid.Visible && m_BegrRegelFilter != null)
            {
                m_RegelVensterGrid.RegelVensterGridBewaarCel();
                m_BegrRegelFilter.Filteren(regelIndex);
                m_RegelVensterGrid.TekenRegelVensterRegel(regelIndex);
            }

            // aktiefRegelNr is a real structure index here, so GeefVerversLink does not need to
            // recompute it from the row.
            m_TradRefChild.WebViewerKoppeling.Url = GeefVerversLink(aktiefRegelNr, nieuwerij);

            // Status bar pictures are shown only for a row inside the begroting's row range.
            if (nieuwerij >= 0 && nieuwerij < m_BegrotingUi.AantalRijen())
            {
                m_TradRefChild.ToonStatusBarPicturesIndex(aktiefRegelNr);
            }
            if (BDigitizerForm.IsMetingDisplayActieveRij())
                VerversGrafischeObjecten(aktiefRegelNr);
            
            // Tree sync follows row changes only when the setting (default on) allows it, the grid
            // is not in filter view and the begroting control's sync flag is set.
            if (_lanraVan.Functions.AutoSyncFoldersOnChangingLine.Value.GetValueOrDefault(true) && !IsFilterView() && m_TradRefChild._UcBegroting._NuGridMetTreeSync)
            {
                SynchroniseerTreeMetGrid(aktiefRegelNr);
            }

            VerversMeetstaatRelatie(aktiefRegelNr);

            // The menu state is refreshed for the new row before the opdracht state is marked
            // changed.
            SetMenuStatus(nieuwerij);	// voor toelaten actieve regels

            // Gewijzigd actievekolom is ook een opdracht
            GeefBegroting()._OpdrachtVzl.Gewijzigd();
        }

        public void VerversGrafischeObjecten(int stuIndex)
        {
            // Nothing to show when no digitizer form is open.
            if (_client._DigitizerForm == null)
                return;
            try
            {
                IBegroting begroting = m_BegrotingUi._Begroting;
                IStructuur struur = begroting._Stu;
                // The regel is loaded into the structure entry before _Regel is read.
                struur.LeesBegrotingsRegel(stuIndex);
                IBegrotingsRegel regel = begroting._Stu[stuIndex]._Regel;
                EMetingProvider metingProvider = regel._MetingProvider;
                // Only Element and Kostenpost regels carry a meting here, and only a DGT provider
                // shows it on the digitizer. Other providers and types show nothing.
                if (metingProvider != EMetingProvider.Geen)
                {
                    BMeting meting = null;
                    switch (regel._OnderbouwingType)
                    {
                        case EOnderbouwing.Element:
                        {
                            meting = ((BElement)regel)._Meting;
                            break;
                        }
                        case EOnderbouwing.Kostenpost:
                        {
                            meting = ((BKostenpost)regel)._Meting;
                            break;
                        }
                    }
                    if (meting != null && metingProvider == EMetingProvider.DGT)
                    {
                        _client._DigitizerForm.ToonMeting(meting);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while showing the meting is logged and reported as an error message;
                // it is not passed to the caller.
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMelding(ProjectResources.TRD19179719+ BStatics.c_Spatie + ex.Message, System.Diagnostics.TraceLevel.Error);
            }
        }

        public void VerversMeetstaatRelatie(int stuIndex)
        {
            IBegroting begroting = m_BegrotingUi._Begroting;
            // Indexes past the last structure entry return without changing the status bar.
            if (stuIndex > (begroting._Stu._Aantal - 1))
                return;
            
            begroting._Stu.LeesBegrotingsRegel(stuIndex);
            
            IBegrotingsRegel regel = begroting._Stu[stuIndex]._Regel;

            string boodschap = string.Empty;

            try
            {
                // koppeling stays null when the regel has no internal meetstaat. The meetstaat
                // control then receives null, together with a flag telling whether the regel has a
                // meetstaat koppeling id.
                BMeetstaatKoppeling koppeling = null;
                // Is er een koppeling, dan vraag deze op, en toon de relatie in de statusbar.
                if (regel._HeeftInterneMeetstaat)
                {
                    // Lees eerst de koppeling
                    BMeetstaat meetstaat = begroting.GeefMeetstaat(regel, out koppeling);
                    // The status bar text is the model name, then the coupled column name, then
                    // the meetstaat description. It is built only when the relation should be
                    // shown.
                    if (meetstaat != null && m_ToonMeetstaatRelatie)
                    {
                        string kolomNaam = meetstaat._Model.GeefKolom(koppeling._KolomId)._Naam;
                        boodschap =
                            $"{meetstaat._Model._Naam}->{kolomNaam}: {meetstaat._Omschrijving}";
                    }
                }
                m_TradRefChild._UcMeetstaat?.WijzigActieveKoppeling(koppeling, (regel._MstKid >= 0));
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                boodschap = ProjectResources.TRD16110;
            }
            finally
            {
                // The status bar is always written, so an empty message clears a relation left
                // over from the previous row.
                _bucStatusbar.StatusbarMsg(boodschap);
            }
        }

        public string GeefVerversLink(int stuIndex, int nieuwerij)
        {
            string link = string.Empty;

            // int.MinValue means "derive from the row". A negative row falls back to structure
            // index 0, which gives regel index -1 and an empty link.
            if (stuIndex == int.MinValue)
            {
                IBegrotingTabel tabel = GeefBegrotingTabel();
                if (nieuwerij >= 0)
                    stuIndex = tabel.StuIndex(nieuwerij);
                else
                    stuIndex = 0;
            }

            // The Url field is read at structure index minus one. For example, structure index 1
            // reads the Url of regel 0, and index 0 returns an empty string.
            int regelIndex = stuIndex - 1;
            if (regelIndex >= 0)
            {
                link = m_BegrotingUi.VeldString((int)BBegrotingsRegel.EGegeven.Url, regelIndex);
            }
            return link;
        }

        private void OnRijKopDubbelKlik(object sender, int kol, int rij)
        {
            IBegrotingTabel tabel = GeefBegrotingTabel();
            BucGrid grid = _UcGrid;

            int actieveRij = grid.BGetActiveRowIndex();
            // The active-row colour is hidden while the row changes and restored to the previous
            // active row at the end.
            grid.ToonAktieveRijKleur(-1);
            int bRij = rij;
            IBegrotingsRegel br = tabel.GeefBegrotingsRegel(bRij);
            int statusOud = br._Stt;
            int statusNieuw;
            bool forceerRekenen = false;

            // Kostenpost and Opslagpost: an active row toggles ONDERLINING_TOTALEN through the
            // stuurcode route, and an inactive row is made active.
            if (br is BKostenpost || br is BOpslagpost)
            {
                if (br._Actief)
                    ToggleRegelStatusEnVervangStuurcode(tabel, rij, ERegelStatus.ONDERLINING_TOTALEN);
                else
                    br._Actief = true;

                // For an Opslagpost that ends up active, the new status is computed from statusOud
                // instead of being read back from _Stt.
                if (br is BOpslagpost && (br._Actief))
                {
                    statusNieuw = statusOud - 4 - 2;
                }
                else
                {
                    statusNieuw = br._Stt;
                }

                // Only a real status change forces a recalculation and updates the header look:
                // default for active rows, not-printed for inactive ones.
                if (statusOud != statusNieuw)
                {
                    forceerRekenen = true;
                    if (br._Actief)
                    {
                        SetDefaultRijKopIndicatie(grid, rij);
                    }
                    else
                        SetPassiefIndicatie(grid, rij, false);
                }
            }
            else if (br is BCommentaar)
            {
                // Commentaar: ONDERLINING_TOTALEN is toggled directly and the header follows it.
                // forceerRekenen stays false, so no recalculation follows.
                if (br.HeeftStatus(ERegelStatus.ONDERLINING_TOTALEN))
                    br.WijzigRegelStatus(ERegelStatus.STANDAARD);
                else
                    br.WijzigRegelStatus(ERegelStatus.ONDERLINING_TOTALEN);

                if (br.HeeftStatus(ERegelStatus.ONDERLINING_TOTALEN))
                    SetNietAfdrukkenIndicatie(grid, rij);
                else
                    SetDefaultRijKopIndicatie(grid, rij);
                statusNieuw = br._Stt;
            }
            else
                return;

            SetMenuStatus(rij);

            // RekenenAgvStatusWijziging does something only if StatusGewijzigd set the flag, which
            // here requires forceerRekenen.
            StatusGewijzigd(tabel.StuIndex(rij), statusOud, statusNieuw, forceerRekenen);
            RekenenAgvStatusWijziging();
            grid.TekenGewijzigdeRijen();

            grid.ToonAktieveRijKleur(actieveRij);
        }

        private void OnTekenRij(BucGrid grid, int rij, ETekenRijFase fase)
        {
            int regelNr = rij;
            // Rows without a regel are skipped in both drawing phases.
            IBegrotingsRegel br = GeefBegrotingTabel(grid).GeefBegrotingsRegel(regelNr);
            if (br == null) return;

            // Before the row's own settings are applied, leftover status colours are cleared and
            // the attention mark is set again. After them, header, total and hoeveelheid styles,
            // the page-break border and the status colours are applied.
            if (fase == ETekenRijFase.VoorRijEgs)
            {
                VerwijderRegelStatusKleuren(grid, rij);
                if (br.HeeftStatus(ERegelStatus.ATTENTIE))
                    grid.RijAttentie(rij, true);
            }
            else if (fase == ETekenRijFase.NaRijEgs)
            {
                TekenRijKopKleur(grid, br, rij);
                TekenRijTotKleur(grid, br, rij);
                TekenRijHvhKleur(grid, br, rij);

                grid.RijRand(rij, br._NieuwePagina);
                ZetRegelStatusKleuren(grid, br, rij);
            }
        }

        /// <summary>
        /// Zet de kleuren volgens de status.
        /// </summary>
        public static void ZetRegelStatusKleuren(BucGrid grid, IBegrotingsRegel br, int rij)
        {
            // Status flags are read once. The four type flags test, in order, Element, Kostenpost,
            // Commentaar and Opslagpost.
            bool nietBewerken = br.HeeftStatus(ERegelStatus.NIET_BEWERKEN);
            bool teVullen = br.HeeftStatus(ERegelStatus.TE_VULLEN);
            bool tenLaste = br.HeeftStatus(ERegelStatus.ONDERLINING_TOTALEN);

            bool pst = br._OnderbouwingType == EOnderbouwing.Element;
            bool elmt = br._OnderbouwingType == EOnderbouwing.Kostenpost;
            bool rgl = br._OnderbouwingType == EOnderbouwing.Commentaar;
            bool elt = br._OnderbouwingType == EOnderbouwing.Opslagpost;

            // Cell styling is skipped entirely when _Stt is below 2; only the attention mark at
            // the end still applies.
            if (br._Stt >= 2)
            {
                for (int col = 0; col < grid._Opmaak.AantalKolommen(); col++)
                {
                    bool passief = false;
                    BOpmaakKolom ok = grid._Opmaak.GeefKolom(col);
                    // Double columns turn passive for NIET_BEWERKEN, except the four BEDRAG
                    // columns, and for TE_VULLEN, ONDERLINING_TOTALEN, an inactive regel, or an
                    // Opslagpost with a standard element formula or maximum restbedrag status. The
                    // first matching condition wins.
                    if (ok._Datatype._Datatype == EDatatype.Double)
                    {
                        // Iedere kolom met bedrag.
                        if (nietBewerken)
                        {
                            BBegrotingsRegel.EGegeven regelgegeven = (BBegrotingsRegel.EGegeven)ok._TabelKolomNr;
                            if (regelgegeven != BBegrotingsRegel.EGegeven.BEDRAG &&
                                regelgegeven != BBegrotingsRegel.EGegeven.BEDRAG_BASIS &&
                                regelgegeven != BBegrotingsRegel.EGegeven.BEDRAG_VALUTA &&
                                regelgegeven != BBegrotingsRegel.EGegeven.BEDRAG_TOTAAL)
                            {
                                passief = true;
                            }
                        }
                        else if (teVullen)
                            passief = true;
                        else if (tenLaste)
                            passief = true;
                        else if (!br._Actief)
                            passief = true;
                        else if (elt && (br.HeeftStatus(ERegelStatus.STANDAARD_ELEMENT_FORMULE)
                                            || br.HeeftStatus(ERegelStatus.MAXIMUM_RESTBEDRAG_VERZEKERING)))
                            passief = true;
                    }
                    else if ((pst | elmt) & tenLaste)
                    {
                        passief = true;
                    }
                    else if ((rgl) & tenLaste)
                    {
                        passief = true;
                    }
                    else if (elmt)
                    {
                        if (teVullen)
                        {
                            BBegrotingsRegel.EGegeven regelgegeven = (BBegrotingsRegel.EGegeven)ok._TabelKolomNr;
                            if (regelgegeven == BBegrotingsRegel.EGegeven.Hoeveelheid 
                                || regelgegeven == BBegrotingsRegel.EGegeven.ProductieFactor)
                                passief = true;
                        }
                    }

                    if (passief)
                    {
                        // Passive cells get the PassiefBedrag style. VerwijderRegelStatusKleuren
                        // undoes this before the next draw.
                        grid.ZetCellStyle(rij, col, "PassiefBedrag");
                    }
                }
            }

            if (br.HeeftStatus(ERegelStatus.ATTENTIE))
                grid.RijAttentie(rij, true);
        }

        public static void VerwijderRegelStatusKleuren(BucGrid grid, int rij)
        {
            // The row font is reset to null so the grid's default font applies again.
            if (grid.BGetFont(-1, rij) != null)
            {
                grid.BSetFont(-1, rij, null);
            }

            // Only cells whose fore colour is DarkGray lose their style; cells with any other
            // colour keep their style.
            for (int i = 0; i < grid._Opmaak.AantalKolommen(); i++)
            {
                if (grid.BGetForeColor(i, rij) == Color.DarkGray)
                    grid.ZetCellStyle(rij, i, string.Empty);
            }
        }

        private void TekenRijHvhKleur(BucGrid grid, IBegrotingsRegel br, int rij)
        {
            // Reference-photo borders are drawn only while the meetstaat control is visible.
            if ((m_TradRefChild._UcMeetstaat != null) && (m_TradRefChild._UcMeetstaat.Visible))
            {
                // A decoupled regel loses its border. A regel coupled to the meetstaat on display
                // gains it. A regel coupled to another meetstaat keeps whatever border it had.
                if (br._KoppelingStatus == EKoppelingStatus.Ontkoppeld)
                {
                    int stKol = grid._Opmaak.GeefKolomIndex((int)BTucBegrotingGrid.EBgrGridNavKolom.REFERENTIEFOTO);
                    if (stKol != -1)
                        grid.CelRand(rij, stKol, false);
                }
                else if (m_TradRefChild._UcMeetstaat.Meetstaat != null && grid._Opmaak != null)
                {
                    int meetstaatId = m_TradRefChild._UcMeetstaat.Meetstaat._Id;
                    BMeetstaatKoppeling koppeling = m_BegrotingUi._Begroting.ZoekMeetstaatKoppeling(br._MstKid);
                    if (koppeling != null && koppeling._MeetstaatId == meetstaatId)
                    {
                        int stKol = grid._Opmaak.GeefKolomIndex((int)BTucBegrotingGrid.EBgrGridNavKolom.REFERENTIEFOTO);
                        if (stKol != -1)
                            grid.CelRand(rij, stKol, true);
                    }
                }
            }
        }

        public void ToonDocumentKoppelingen(bool btoon, int meetstaatid)
        {
            BucGrid grid = _UcGrid;
            // stKol is looked up once and used for every coupled row.
            int stKol = grid._Opmaak.GeefKolomIndex((int)BTucBegrotingGrid.EBgrGridNavKolom.REFERENTIEFOTO);
            IBegrotingTabel tabel = m_TradRefChild.GeefBegrotingTabel();
            IBegroting begr = _BegrotingUi._Begroting;
            foreach (BMeetstaatKoppeling mtk in begr._MeetstaatKoppelingen)
            {
                if (mtk._MeetstaatId == meetstaatid)
                {
                    // The cached _DocumentNr is trusted only when the structure entry at that
                    // index still has the coupling's document id. Otherwise the id is searched and
                    // the cache is updated.
                    bool ok = false;
                    int stuindex = mtk._DocumentNr;
                    if (stuindex >= 0 && stuindex < begr._Stu._Aantal &&
                        begr._Stu[stuindex]._Id == mtk._DocumentId)
                    {
                        ok = true;
                    }
                    else if (begr._Stu.ZoekId(mtk._DocumentId, out stuindex))
                    {
                        mtk._DocumentNr = stuindex;
                        ok = true;
                    }
                    // Couplings marked as deleted are skipped, as are structure entries with no
                    // grid row (RijIndex negative).
                    if (ok && tabel != null && mtk._MutatieStatus != BewaarItemMutatieStatus.Verwijderd)
                    {
                        int rijIndex = tabel.RijIndex(stuindex);
                        if (rijIndex >= 0)
                            grid.CelRand(rijIndex, stKol, btoon);
                    }
                }
            }
        }

        private static void TekenRijTotKleur(BucGrid grid, IBegrotingsRegel br, int rij)
        {
            // Nothing is drawn when the layout has no TOTAAL_OPSLAG_OF_TIJD column.
            int gtolKol = grid._Opmaak.GeefKolomIndex((int)BTucBegrotingGrid.EBgrGridNavKolom.TOTAAL_OPSLAG_OF_TIJD);
            if (gtolKol < 0) return;

            // The total cell is highlighted when the regel has an opslag or a tijdsduur, or a
            // productiefactor on a regel that is not an Element; any other case clears the style.
            if (br._HeeftOpslag || br._HeeftTijdsduur
                || (br._HeeftProductieFactor && br._OnderbouwingType != EOnderbouwing.Element))
                grid.ZetCellStyle(rij, gtolKol, "TotMetFaktoren");
            else
                grid.ZetCellStyle(rij, gtolKol, string.Empty);
        }

        public void SetMenuStatus(int rij)
        {
            // Menu items follow the row only while the navigation grid is the current grid and the
            // begroting is editable.
            if (_UcGrid != m_NavgrnGrid || m_BegrotingUi._AlleenLezen)
                return;
            var eltgrid = _UcGrid as BTucBegrotingGrid;
            eltgrid?.ZetMenuItemsAanUit(rij);
        }

        #endregion

        #region BgrGrid delegates in BTucBegrotingGrid
        #region BucGrid afgeleide methodes (van toolbar)

        public void cm_RijActief_Click(object sender, EventArgs e)
        {
            MenuItemLoggen(MethodBase.GetCurrentMethod().Name);
            // Applies only to a BTucBegrotingGrid; any other current grid returns without logging
            // further.
            BTucBegrotingGrid grid = _UcGrid as BTucBegrotingGrid;
            if (grid == null)
                return;

            int rij = _UcGrid.BGetActiveRowIndex();
            int aantalReeksen = _UcGrid.BGetSelectionCount();
            // The whole selection gets the same target state, taken from the deactivate menu
            // check: checked deactivates (0), unchecked activates (1).
            int setmode = grid._RegelDeactiverenChecked ? 0 : 1;
            _UcGrid.ToonAktieveRijKleur(-1);

            if (aantalReeksen > 0)
            {
                int startCol = -1, endCol = -1, startRow = -1, endRow = -1;
                // Selection ranges are walked from last to first, and each row in a range is set
                // with rekenen false, so the single RekenenAgvStatusWijziging call below does the
                // calculation once.
                for (int r1 = aantalReeksen - 1; r1 >= 0; r1--)
                {
                    _UcGrid.BGetSelection(r1, ref startCol, ref startRow, ref endCol, ref endRow);
                    for (int r2 = startRow; r2 <= endRow; r2++)
                        SetActiefStatus(r2, setmode, false);
                }
            }
            else
            {
                SetActiefStatus(rij, setmode, false);
            }
            RekenenAgvStatusWijziging();

            _UcGrid.ToonAktieveRijKleur(rij);
            SetMenuStatus(rij);
            RegelVensterVerversen(rij);
        }

        public void cm_RijAfdrukken_Click(object sender, EventArgs e)
        {
            MenuItemLoggen(MethodBase.GetCurrentMethod().Name);
            // Toggles ONDERLINING_TOTALEN for the active row, or for every row of every selected
            // range, through the stuurcode route.
            int rij = _UcGrid.BGetActiveRowIndex();
            int aantalReeksen = _UcGrid.BGetSelectionCount();
            _UcGrid.ToonAktieveRijKleur(-1);
            IBegrotingTabel tabel = GeefBegrotingTabel();
            if (aantalReeksen > 0)
            {
                int startCol = -1, endCol = -1, startRow = -1, endRow = -1;
                for (int r1 = aantalReeksen - 1; r1 >= 0; r1--)
                {
                    _UcGrid.BGetSelection(r1, ref startCol, ref startRow, ref endCol, ref endRow);
                    for (int r2 = startRow; r2 <= endRow; r2++)
                        ToggleRegelStatusEnVervangStuurcode(tabel, r2, ERegelStatus.ONDERLINING_TOTALEN);
                }
            }
            else
            {
                ToggleRegelStatusEnVervangStuurcode(tabel, rij, ERegelStatus.ONDERLINING_TOTALEN);
            }
            // Changed rows are redrawn before the recalculation, and again inside
            // RekenenAgvStatusWijziging when it runs.
            _UcGrid.TekenGewijzigdeRijen();
            RekenenAgvStatusWijziging();

            _UcGrid.ToonAktieveRijKleur(rij);
            // With no active row, the menu and regelvenster refresh are skipped.
            if (rij >= 0)
            {
                SetMenuStatus(rij);
                RegelVensterVerversen(rij);
            }
        }

        public void cm_RijATP_Click(object sender, System.EventArgs e)
        {
            try
            {
                MenuItemLoggen(MethodBase.GetCurrentMethod().Name);

                // Toggles TE_VULLEN for the selection or the active row. No recalculation follows;
                // the begroting is only marked changed without an opdracht.
                _UcGrid.ToonAktieveRijKleur(-1);
                int rij = _UcGrid.BGetActiveRowIndex();
                int aantalReeksen = _UcGrid.BGetSelectionCount();

                IBegrotingTabel tabel = GeefBegrotingTabel();
                if (aantalReeksen > 0)
                {
                    int startCol = -1, endCol = -1, startRow = -1, endRow = -1;

                    for (int r1 = aantalReeksen - 1; r1 >= 0; r1--)
                    {
                        _UcGrid.BGetSelection(r1, ref startCol, ref startRow, ref endCol, ref endRow);
                        for (int r2 = startRow; r2 <= endRow; r2++)
                            ToggleRegelStatusEnVervangStuurcode(tabel, r2, ERegelStatus.TE_VULLEN);
                    }
                }
                else
                {
                    ToggleRegelStatusEnVervangStuurcode(tabel, rij, ERegelStatus.TE_VULLEN);
                }
                _UcGrid.TekenGewijzigdeRijen();

                _BegrotingUi._Begroting.GewijzigdGeenOpdracht();

                if (rij >= 0)
                {
                    _UcGrid.ToonAktieveRijKleur(rij);
                    RegelVensterVerversen(rij);
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and shown as a menu error message instead of reaching the
                // toolbar.
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(sender, ex);
            }
       }

        public void CmComplMetingClick(object sender)
        {
            MenuItemLoggen("cm_ComplMeting_Click");

            // Needs an open digitizer form with a complementary meting and a non-zero
            // complementary result. Otherwise only a beep is given.
            if (_client._DigitizerForm != null && _client._DigitizerForm._DigitMetingComp != null
                && _client._DigitizerForm._DigitResultComp != 0)
            {
                BDigiEventArgs e = new BDigiEventArgs(_client._DigitizerForm._DigitResultComp, EDigiCommand.ENTER,
                    _client._DigitizerForm._PostActie, _client._DigitizerForm._RekenActie, _client._DigitizerForm._BaseTerm._Command);
                // The event is flagged complementary before it is handed to the child's digitizer
                // handling, and changed rows are redrawn afterwards.
                e._IsComplementair = true;
                m_TradRefChild.DigitVerwerkWaarde(_client._DigitizerForm._DigitMetingComp, e);
                _UcGrid.TekenGewijzigdeRijen();
            }
            else
                User32.BInteropMessageBeep(16);
        }

        public void cm_RijAOH_Click(object sender, System.EventArgs e)
        {
            try
            {
                MenuItemLoggen(MethodBase.GetCurrentMethod().Name);

                // Same pattern as cm_RijATP_Click, but toggles NIET_BEWERKEN.
                _UcGrid.ToonAktieveRijKleur(-1);
                int rij = _UcGrid.BGetActiveRowIndex();
                int aantalReeksen = _UcGrid.BGetSelectionCount();
                IBegrotingTabel tabel = GeefBegrotingTabel();
                if (aantalReeksen > 0)
                {
                    int startCol = -1, endCol = -1, startRow = -1, endRow = -1;
                    for (int r1 = aantalReeksen - 1; r1 >= 0; r1--)
                    {
                        _UcGrid.BGetSelection(r1, ref startCol, ref startRow, ref endCol, ref endRow);
                        for (int r2 = startRow; r2 <= endRow; r2++)
                            ToggleRegelStatusEnVervangStuurcode(tabel, r2, ERegelStatus.NIET_BEWERKEN);
                    }
                }
                else
                {
                    ToggleRegelStatusEnVervangStuurcode(tabel, rij, ERegelStatus.NIET_BEWERKEN);
                }
                _UcGrid.TekenGewijzigdeRijen();

                _BegrotingUi._Begroting.GewijzigdGeenOpdracht();

                if (rij >= 0)
                {
                    _UcGrid.ToonAktieveRijKleur(rij);
                    RegelVensterVerversen(rij);
                }
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(sender, ex);
            }
        }

        /// <summary>
        /// Forwards to the navigation grid; the cast assumes _UcGrid is a BTucBegrotingGrid.
        /// </summary>
        internal void cm_Onderbouwing_Click(object sender, EventArgs e)
        {
            ((BTucBegrotingGrid)_UcGrid).cm_Onderbouwing_Click(sender, e);
        }

        public void cm_BgrClcGrdAttentie_Click(object sender, System.EventArgs e)
        {
            MenuItemLoggen(MethodBase.GetCurrentMethod().Name);
            // Attention is set through SetRegelStatus with setmode 0, so sender must be the
            // toolbar's StateButtonTool.
            int rij = _UcGrid.BGetActiveRowIndex();
            int aantalReeksen = _UcGrid.BGetSelectionCount();
            _UcGrid.ToonAktieveRijKleur(-1);

            if (aantalReeksen > 0)
            {
                int startCol = -1, endCol = -1, startRow = -1, endRow = -1;
                for (int r1 = aantalReeksen - 1; r1 >= 0; r1--)
                {
                    _UcGrid.BGetSelection(r1, ref startCol, ref startRow, ref endCol, ref endRow);
                    for (int r2 = startRow; r2 <= endRow; r2++)
                        SetAttentieStatus(sender, r2);
                }
            }
            else
            {
                SetAttentieStatus(sender, rij);
            }
            RekenenAgvStatusWijziging();

            _UcGrid.ToonAktieveRijKleur(rij);
            SetMenuStatus(rij);
            RegelVensterVerversen(rij);
        }

        private void cm_BgrNivoStijgen_Click(object sender, System.EventArgs e)
        {
            MenuItemLoggen(MethodBase.GetCurrentMethod().Name);

            CmBgrNivoStijgenClick(sender);
        }

        public void CmBgrNivoStijgenClick(Object sender)
        {
            // Nothing happens unless the structure has more than one entry.
            IBegrotingTabel tabel = GeefBegrotingTabel(_UcGrid);
            if (_BegrotingUi._Structuur._Aantal <= 1)
                return;

            int regelIndex = _UcGrid.BGetActiveRowIndex();
            int stuIndex = -1;
            if (regelIndex > -1)
                stuIndex = tabel.StuIndex(regelIndex);

            if (stuIndex > -1)
            {
                // Ga eerst naar parent
                int parentstuIndex = GeefStuctuurLijst().ZoekParent(stuIndex);
                // Moves to the parent only when the parent index is above 0, so rows whose parent
                // is structure index 0 stay where they are.
                if (parentstuIndex > 0)
                {
                    _UcGrid.ToonAktieveRijKleur(-1);
                    regelIndex = m_BegrotingUi.RijIndex(parentstuIndex);
                    if (regelIndex != -1)
                    {
                        NavigeerNaarRegel(regelIndex);
                    }
                }
            }
        }

        private void cm_BgrNivoDalen_Click(object sender, System.EventArgs e)
        {
            MenuItemLoggen(MethodBase.GetCurrentMethod().Name);
            CmBgrNivoDalenClick(sender);
        }

        public void CmBgrNivoDalenClick(Object sender)
        {
            // Only an Element row can go down a level; other types do nothing.
            IBegrotingTabel tabel = GeefBegrotingTabel(_UcGrid);
            int regelIndex = _UcGrid.BGetActiveRowIndex();
            if (_BegrotingUi._Structuur._Aantal <= 1)
                return;

            if (tabel.GeefOnderbouwingstype(regelIndex) == EOnderbouwing.Element)
            {
                IStructuur structuur = GeefStuctuurLijst();

                int stuIndex = -1;
                if (regelIndex > -1)
                    stuIndex = tabel.StuIndex(regelIndex);
                if (stuIndex > -1)
                {
                    regelIndex = -1;
                    int startIndex = stuIndex;
                    int refEltId = structuur[stuIndex]._Id;
                    // GeefOnderbouwing places stuIndex on the element's first onderbouwing. When
                    // that entry is itself an Element, it becomes the target; otherwise
                    // GeefVolgendeOnderbouwing searches again from the starting element.
                    if (structuur.GeefOnderbouwing(refEltId, ref stuIndex))
                    {
                        // Ga naar eerste onderbouwingsregel
                        if (structuur[stuIndex]._Tpe == EOnderbouwing.Element)
                        {
                            regelIndex = m_BegrotingUi.RijIndex(stuIndex);
                        }
                        else if (structuur.GeefVolgendeOnderbouwing(startIndex, out stuIndex))
                        {
                            regelIndex = m_BegrotingUi.RijIndex(stuIndex);
                        }
                        if (regelIndex != -1)
                        {
                            NavigeerNaarRegel(regelIndex);
                        }

                    }
                    // The active-row colour is shown only when a target row was found.
                    if (regelIndex >= 0)
                    {
                        _UcGrid.ToonAktieveRijKleur(regelIndex);
                    }
                }
            }
        }

        private void cm_BgrClcTvwVerbergen_Click(object sender, System.EventArgs e)
        {
            MenuItemLoggen(MethodBase.GetCurrentMethod().Name);
            // Records the tree's visibility as the value that FilterView restores, and keeps the
            // menu check in step with it.
            m_TradRefChild.OrgTreeVisible = _UcTree.Visible;
            m_TradRefChild.cm_Boomstructuur.Checked = _UcTree.Visible;
        }

        public void cm_BgrClcGrdPaginaeinde_Click(object sender, System.EventArgs e)
        {
            MenuItemLoggen(MethodBase.GetCurrentMethod().Name);
            int rij = _UcGrid.BGetActiveRowIndex();
            // Toggles the page break of the active row; see SetNieuwePagina.
            SetNieuwePagina(rij);
        }

        #endregion	

        #region BTucBegrotingsGrid declareerde methodes

        
        /// <summary>
        /// Forwards toolbar clicks to the navigation grid; the cast assumes _UcGrid is a
        /// BTucBegrotingGrid.
        /// </summary>
        internal void ToolClickBegroting(object sender, ToolClickEventArgs e)
        {
            ((BTucBegrotingGrid)_UcGrid).ToolClickBegrotingGrid(sender, e);
        }
        #endregion BTucBegrotingsGrid methodes
        #endregion Bestaande overrides

        #region BTucFilter delegates declareerde methodes

        // Filtergrid/Filter-popupmenu methodes
        internal void CmFilterSorteer1()
        {
            ((BucBegrotingFilterGrid)m_FilterGrid).CmSorteer1();
        }

        /// <summary>
        /// The sort helpers forward to the filter grid; see CmSorteer1, CmSorteer2 and
        /// CmSorteerNormaal in the nested class.
        /// </summary>
        internal void CmFilterSorteer2()
        {
            ((BucBegrotingFilterGrid)m_FilterGrid).CmSorteer2();
        }

        internal void CmFilterSorteerNormaal()
        {
            ((BucBegrotingFilterGrid)m_FilterGrid).CmSorteerNormaal();
        }
        #endregion

        #region Week methodes

        public void WijzigNiveauBgrRegel(bool hogerNiveau)
        {
            // The child window performs the level change and returns null when nothing changed, in
            // which case no refresh follows.
            BOpdracht opdracht = m_TradRefChild.WijzigNiveauBgrRegel(hogerNiveau);

            if (opdracht != null)
            {
                IBegroting begroting = GeefBegroting();
                // Flags a hierarchy change and copies the opdracht's context to the begroting, so
                // Verversen can bring the changed regel back into view.
                begroting._Stu._VolgordeOfHierarchieWijziging = true;
                begroting._Context = opdracht._Context;

                opdracht.SetView(_BegrotingUi._ViewNr);
                Verversen(ETeVerversen.Alles);
                _UcGrid.ToonAktieveRijKleur(_UcGrid.BGetActiveRowIndex());
            }
        }
        #endregion Week methodes

        #region Alpha methodes
        internal void VerplaatsRegels(bool omhoog)
        {
            // Up and Down reuse the Alt+arrow handling of the grid.
            OnAltPijltjeInGrid(omhoog == true ? Keys.Up : Keys.Down);
        }

        private void OnAltPijltjeInGrid(Keys key)
        {
            IBegrotingTabel tabel = GeefBegrotingTabel();
            IBegroting begroting = GeefBegroting();

            // Left and Right change the level (Right goes to a deeper level); Up and Down move the
            // regel among its siblings.
            if (key == Keys.Left || key == Keys.Right)
            {
                WijzigNiveauBgrRegel((key == Keys.Right));
            }
            else
            {
                int rij = _UcGrid.BGetActiveRowIndex();
                if (rij == -1)
                    return;
                if (key == Keys.Down)
                {
                    // Down is refused near the end. For example, with 5 structure entries, active
                    // row 3 gives 3 + 2 = 5 ≥ 5 and nothing moves.
                    if (rij + 2 >= begroting._Stu._Aantal)
                    {
                        return;
                    }
                    else if (begroting._Stu[tabel.StuIndex(rij)]._Tpe != EOnderbouwing.Element
                        && begroting._Stu[tabel.StuIndex(rij + 1)]._Tpe == EOnderbouwing.Element)
                    {
                        // Volgende regel is geen onderbouwing, dan niet verplaatsen.
                        if (begroting._Stu[tabel.StuIndex(rij)]._PrtId == begroting._Stu[tabel.StuIndex(rij + 1)]._PrtId)
                            return;
                    }
                }
                if (key == Keys.Up)
                {
                    // An element directly below a line of the same parent that is not an element
                    // stays in place on Alt+Up.
                    if (begroting._Stu[tabel.StuIndex(rij)]._Tpe == EOnderbouwing.Element
                        && begroting._Stu[tabel.StuIndex(rij - 1)]._Tpe != EOnderbouwing.Element)
                    {
                        // Vorige regel is geen onderbouwing, dan niet verplaatsen.
                        if (begroting._Stu[tabel.StuIndex(rij - 1)]._PrtId == begroting._Stu[tabel.StuIndex(rij)]._PrtId)
                            return;
                    }
                }
                // After the move, the regel's id is kept because its index changes. The grid is
                // refreshed and the row is found again by id.
                _UcGrid.ToonAktieveRijKleur(-1);
                rij = _UcGrid.BGetActiveRowIndex();
                int stuIndex = tabel.StuIndex(rij);
                int eltId = begroting._Stu[stuIndex]._Id;

                // Verplaats Onderbouwingsregel
                if (!begroting.VerplaatsOnderbouwing(stuIndex, (key == Keys.Up), _BegrotingUi._ViewNr, false))
                    return;

                // Verversen(Alles) applies the move to grid and tree before the id lookup below.
                Verversen(ETeVerversen.Alles);

                // Actieve cel opnieuw bepalen
                if (begroting._Stu.ZoekId(eltId, out stuIndex))
                {
                    rij = tabel.RijIndex(stuIndex);
                    _UcGrid.BSetActiveRowIndex(rij);
                    _UcGrid.TekenRijen(false, rij, rij);
                }
                _UcGrid.ToonAktieveRijKleur(_UcGrid.BGetActiveRowIndex());
            }

            (_UcGrid as BTucBegrotingGrid)?.ZetInUitklapStatus(BTucBegrotingGrid.EInUitklapMode.Tonen, (int)BTucBegrotingGrid.EBgrGridNavKolom.REGELSTATUS);
        }

        /// <summary>
        /// Verwerkt een klik op een knop in het navigatiegrid.
        /// </summary>
        private bool OnButtonClicked(int kol, int rij)
        {
            // Always uses the navigation grid's layout to read the column, even when the click
            // came from the regelvenster.
            BucGrid grid = m_NavgrnGrid;

            BOpmaakKolom ok = grid._Opmaak.GeefKolom(kol);
            // The two status columns run the same handlers as the menu items. _WijzigingInCel is
            // cleared so the click is not stored as a cell edit. Other columns do nothing, and the
            // result is always true.
            if (ok._TabelKolomNr == (int)BTucBegrotingGrid.EBgrGridNavKolom.REGEL_NIET_ACTIEF)
            {
                cm_RijActief_Click(this, new EventArgs());
                grid._WijzigingInCel = false;
            }
            else if (ok._TabelKolomNr == (int)BTucBegrotingGrid.EBgrGridNavKolom.REGEL_NIET_AFDRUKKEN)
            {
                cm_RijAfdrukken_Click(this, new EventArgs());
                grid._WijzigingInCel = false;
            }
            return true;
        }

        /// <summary>
        /// Sync gridbox bij klikken in Treeview.
        /// </summary>        
        public void SyncGridAfterSelect(BucGrid grid, BucTreeView tree, BucTreeGrid.ETreeGridMode mode)
        {
            // Tree selection drives the grid only in Navigatie mode.
            if (mode != ETreeGridMode.Navigatie)
                return;
            TreeView treeView = tree.TreeView;
            // With an empty begroting table, the root node is selected while the sync flag is off,
            // so that selection does not trigger another sync. The flag is restored afterwards.
            if (m_TradRefChild._BegrotingUi.AantalRijen() == 0)
            {
                bool nuSync = _NuGridMetTreeSync;
                if (nuSync)
                    _NuGridMetTreeSync = false;
                if (treeView.Nodes.Count > 0)
                {
                    if (treeView.SelectedNode == null || treeView.SelectedNode.Parent != null)
                        treeView.SelectedNode = treeView.Nodes[0];
                }
                else 
                    treeView.SelectedNode = null;
                _NuGridMetTreeSync = nuSync;
            }

            // Falls back to the first top-level node when the tree reports no activity node.
            TreeNode node = tree.GeefActiviteitNode();
            if(node == null && treeView.Nodes.Count>0)
                node = treeView.Nodes[0];

            BStructuurRegel item = GeefStructuurRegel(node);
            if (item == null)
                return;

            int selectedId = item._Id;
            if (_UcGrid.BGetEditMode())
                _UcGrid.BSetEditMode(false);

            int gridRijNr = 0;

            // Id 1 leaves gridRijNr at 0, so selecting the root node does not move the grid. Any
            // other id uses its structure index as gridRijNr.
            if (selectedId != 1)
            {
                int stuIndex = GeefStuctuurLijst().ZoekId(selectedId);
                gridRijNr = stuIndex;
            }
            // The grid row is gridRijNr minus one. A row inside the current viewport scrolls to
            // the nearest edge; otherwise the row is centred. For example, index 12 selects row
            // 11.
            if (gridRijNr > 0)
            {
                grid.ToonAktieveRijKleur(-1);

                int redBoundLo = grid.BGetViewportTopRow(0);
                int redBoundHi = grid.BGetViewportBottomRow(0);

                grid.BSetActiveCell(grid.BGetActiveColumnIndex(), gridRijNr - 1, true);
                if (gridRijNr - 1 >= redBoundLo && gridRijNr - 1 <= redBoundHi)
                   grid.BShowActiveCell(EGridToonRij.Nearest);
                else 
                    grid.BShowActiveCell(EGridVerticalPosition.Center, EGridHorizontalPosition.Nearest);

                if (selectedId > 0)
                {
                    int stuIndex = gridRijNr;
                    // Collapsed parents of the selected element are expanded, so its row is not
                    // left hidden.
                    KlapAlleParentsUitVanStuIndex((BTucBegrotingGrid)grid, stuIndex);
                }
                grid.ToonAktieveRijKleur(gridRijNr - 1);
            }
            // The grid's row count is reset to the table's row count on every call, even when no
            // row was moved.
            grid.BSetRowCount(m_BegrotingUi.AantalRijen());
        }

        public void KlapAlleParentsUitVanStuIndex(BTucBegrotingGrid grid, int stuIndex)
        {
            IStructuur stuct = m_BegrotingUi._Begroting._Stu;
            // For each parent of the entry that has INGEKLAPT, the parent's grid row is toggled
            // once. Parents already expanded are left alone.
            foreach (BStructuurRegel run in stuct.ZoekAlleParents(stuIndex))
            {
                // inklappen / uitklappen
                if (run._Regel.HeeftStatus(ERegelStatus.INGEKLAPT))
                {
                    // regel klapt uit
                    stuIndex = stuct.ZoekElement(run._Id);
                    int gridRijNr = _BegrotingUi.RijIndex(stuIndex);
                    grid.ToggleInUitKlappen(gridRijNr);
                }
            }
        }
        #endregion

        #region Underscore methodes
        #region Statuswijzigen

        private void StatusGewijzigd(int stuIndex, int statusOud, int statusNieuw, bool rekenen)
        {
            // Nothing is registered when the status did not change.
            if (statusOud != statusNieuw)
            {
                IBegrotingsRegel br = m_BegrotingUi._Begroting.GeefBegrotingsRegel(stuIndex);
                bool gratisInvChanged;
                // The TUSSENKOSTEN value goes into the opdracht together with both status words.
                var tussenkostOudNieuw = br.GeefDouble(BBegrotingsRegel.EGegeven.TUSSENKOSTEN, out gratisInvChanged);
                BBegroting.BWijzigStatusBgrRegel opdracht = new BBegroting.BWijzigStatusBgrRegel(stuIndex, statusOud,
                                                            statusNieuw, rekenen, tussenkostOudNieuw);
                if (opdracht != null)
                {
                    opdracht.SetView(_BegrotingUi._ViewNr);
                    // The opdracht is registered with the begroting before it is executed, and the
                    // recalculation flag is set between the two steps when rekenen is true.
                    GeefBegroting().OpdrachtAanmelden(opdracht);

                    if(rekenen)
                        m_StatusRekenen = true;
                    opdracht.Uitvoeren(m_BegrotingUi._Begroting);
                }
            }
        }

        private void BlokkeerStatusGewijzigd(int stuIndex, int statusOud, int statusNieuw)
        {
            // Same register-then-execute pattern as StatusGewijzigd, without a recalculation flag.
            // A visible regelvenster is redrawn with stuIndex as given.
            if (statusOud != statusNieuw)
            {
                IBegroting begroting = m_BegrotingUi._Begroting;

                BBegroting.BWijzigBlokkeerStatusBgrRegel opdracht = new BBegroting.BWijzigBlokkeerStatusBgrRegel(stuIndex, statusOud, statusNieuw);
                opdracht.SetView(_BegrotingUi._ViewNr);
                begroting.OpdrachtAanmelden(opdracht);
                opdracht.Uitvoeren(begroting);

                if (m_RegelVensterGrid.Visible)
                    m_RegelVensterGrid.TekenRegelVensterRegel(stuIndex);
            }
        }

        private void RekenenAgvStatusWijziging()
        {
            // Does nothing unless a status change asked for a recalculation. The flag is cleared,
            // so a second call without new changes does nothing.
            if (m_StatusRekenen)
            {
                GeefBegroting().Rekenen(ERekendiepte.Alles);
                _UcGrid.TekenGewijzigdeRijen();
                m_StatusRekenen = false;

                // Ververs gekoppeld regelvenster en regeltotalen indien tevens actief
                int rijNr = _UcGrid.BGetActiveRowIndex();
                // Companion grids are redrawn for the active row's structure index minus one, the
                // same offset used in OnActieveRij.
                int regelIndex = GeefBegrotingTabel(_UcGrid).StuIndex(rijNr) - 1;
                
                if (m_RegelVensterGrid.Visible)
                    m_RegelVensterGrid.TekenRegelVensterRegel(regelIndex);
                if (m_RegelTotalenGrid.Visible)
                    m_RegelTotalenGrid.TekenRegelTotalenRegel(regelIndex);
            }
        }
        #endregion Statuswijzigen

        public override void Verversen(ETeVerversen teVerversen, int view)
        {
            // The view override applies only to this one refresh and is reset to -1 afterwards.
            m_ModeUndo = view;
            Verversen(teVerversen);
            m_ModeUndo = -1;
        }

        /// <summary>
        /// Ververs Grid van Werkgebied bgrgrid.
        /// </summary>
        public override void Verversen(ETeVerversen teVerversen)
        {
            // Filter heeft eigen filtervernieuwing
            if (_Mode == ETreeGridMode.Filter)
            {
                // Filter mode refreshes only the filter grid; none of the navigation steps below
                // run.
                VerversenFilterGrid(teVerversen);
                return;
            }
            #region Navigatie
            // The hourglass stays on for the whole navigation refresh.
            using (new BZandloper())
            {
                BucGrid grid = _UcGrid;
                IBegroting begroting = GeefBegroting();
                BContext context = begroting._Context;

                bool hasFocus = false;
                bool hasRegelWijzigingsFocus = false;
                // With grid focus and no context, a context is created at the child's active regel
                // and hasRegelWijzigingsFocus is set. With an existing context, hasFocus is set
                // instead. Both flags pick how the row is restored at the end.
                if (grid._Focused)
                {
                    if (context == null)
                    {
                        context = begroting._Context = new BContext();
                        int actueleRegel = m_TradRefChild.GeefActieveBegrotingsRegel();

                        context._ExtraNummer = context._RegelNummer = actueleRegel;
                        hasRegelWijzigingsFocus = true;
                    }
                    else
                        hasFocus = true;
                }
                IBegrotingTabel tabel = GeefBegrotingTabel();
                int rijNr;
                // The row to restore comes from the context's regel number, mapped to a grid row.
                // Without a context, the active row is used.
                if (context != null)
                {
                    int regelNummer1 = context._RegelNummer;
                    rijNr = tabel.RijIndex(regelNummer1);
                }
                else
                    rijNr = grid.BGetActiveRowIndex();

                // The whole begroting is recalculated before any drawing.
                begroting.Rekenen(ERekendiepte.Alles);
                IStructuur struc = GeefStuctuurLijst();

                // Ververs
                IBegrotingTabel begrTabel = m_BegrotingUi;
                BBlokWijzigingen blkWijzgn = struc._BlokWijzigingen;
                int view = (int)_Mode;

                int aantalBlokken = blkWijzgn.GeefAantalBlokken(view, BewaarItemMutatieStatus.Nieuw);
                int aantalRijen = blkWijzgn.GeefAantalRijen(view, BewaarItemMutatieStatus.Nieuw);
                // Past 500 new blocks or 1000 new rows, the grid is cleared and drawn from scratch
                // instead of applying the blocks one by one.
                if (aantalBlokken > 500 || aantalRijen > 1000)
                {
                    grid.WisGegevens(false);
                    blkWijzgn.Reset(view);
                    grid.Tekenen();
                }
                else if ((teVerversen & ETeVerversen.Grid) != 0)
                {
                    int[] gridIndexen = null;
                    // Drawing is suspended and edit mode is turned off during the row inserts and
                    // deletes; both are restored afterwards.
                    grid.Hertekenen(false);
                    bool editModusVerandering = grid.BGetEditMode();
                    if (editModusVerandering)
                        grid.BSetEditMode(false);

                    int regeIndexTabel = 0;
                    int regeIndexGrid = 0;
                    int bloktelTblIndx = 0;
                    int bloktelGrdIndx = 0;

                    SWijzigingenBlok blok = new SWijzigingenBlok();

                    // undo actie verhindert verversen
                    if (-1 != m_ModeUndo)
                        view = m_ModeUndo;

                    int activeRow = grid.BGetActiveRowIndex();
                    // Walks the change blocks in order. regeIndexTabel follows the table position
                    // for new and unchanged blocks, bloktelTblIndx follows deleted blocks, and
                    // regeIndexGrid is the grid position where the next block starts.
                    while (blkWijzgn.GeefBlok(view, ref bloktelGrdIndx, ref blok))
                    {
                        // New rows are inserted and drawn at the grid position. The active row
                        // shifts down when it is at or after the insertion. For example, active
                        // row 10 with 3 rows inserted at 4 becomes 13.
                        if (blok._Status == BewaarItemMutatieStatus.Nieuw)
                        {
                            int nextregeIndexTabel = regeIndexTabel + blok._Aantal;

                            int rijenBlok = begrTabel.AantalRijen(regeIndexTabel, nextregeIndexTabel, null);
                            if (rijenBlok > 0)
                            {
                                grid.BInsertRows(regeIndexGrid, rijenBlok);
                                grid.TekenRijen(true, regeIndexGrid, (regeIndexGrid + rijenBlok - 1));

                                if (activeRow >= regeIndexGrid)
                                    activeRow += rijenBlok;
                                regeIndexGrid += rijenBlok;
                            }
                            regeIndexTabel = nextregeIndexTabel;
                        }

                        else if (blok._Status == BewaarItemMutatieStatus.Verwijderd)
                        {
                            int nextregeIndexTabel = bloktelTblIndx + blok._Aantal;
                            int rijenBlok = begrTabel.AantalRijen(bloktelTblIndx, nextregeIndexTabel, gridIndexen);

                            if (rijenBlok > 0)
                            {
                                grid.BDeleteRows(regeIndexGrid, rijenBlok);
                                if (activeRow >= regeIndexGrid + rijenBlok)
                                    activeRow -= rijenBlok;
                            }
                            bloktelTblIndx += blok._Aantal;
                        }
                        else
                        {
                            // Unchanged blocks just advance both counters, so the grid position of
                            // later blocks stays aligned with the table.
                            int nextregeIndexTabel = regeIndexTabel + blok._Aantal;
                            if (gridIndexen == null)
                            {
                                regeIndexGrid += (m_BegrotingUi.AantalRijen(regeIndexTabel, nextregeIndexTabel, null));
                            }
                            regeIndexTabel = nextregeIndexTabel;
                            bloktelTblIndx += blok._Aantal;
                        }
                    }

                    // Controle actieve rij niet overschreden.
                    activeRow = System.Math.Min(grid.BGetRowCount() - 1, activeRow);
                    // The active row is capped at the last grid row and set only when it differs.
                    if (activeRow >= 0 && activeRow != grid.BGetActiveRowIndex())
                        grid.BSetActiveRowIndex(activeRow);

                    if (grid.BGetEditMode() != editModusVerandering)
                        grid.BSetEditMode(editModusVerandering);

                    grid.TekenGewijzigdeRijen();
                    // Collapse state of the changed elements is applied after the changed rows are
                    // redrawn.
                    ZetInUitKlapStatusVanGewijzigdeElementen(grid, teVerversen);

                    grid.ToonMeldingenInLogboek();

                    grid.Hertekenen(true);
                }

                // The change blocks for this view are cleared whether the grid was drawn
                // incrementally, fully, or not at all.
                blkWijzgn.Reset(view);

                // TreeView verversen
                if ((teVerversen & ETeVerversen.TreeView) != 0)
                {
                    if (struc._AantalGewijzigdeElementen != 0)
                    {
                        // Below 1000 changed elements, only the affected branches are redrawn;
                        // otherwise the tree is rebuilt.
                        if (struc._AantalGewijzigdeElementen < 1000)
                        {
                            TreeView treeView = _UcTree.TreeView;
                            int selectedId = BepaalSelectedId(treeView, struc);

                            TreeNode nodeToBeSelected = null;
                            treeView.BeginUpdate();
                            bool nuSync = _NuGridMetTreeSync;
                            if (nuSync)
                                _NuGridMetTreeSync = false;

                            // Changed elements are handled from last to first. Expanded ids are
                            // collected under the node before its children are redrawn, so
                            // expanded branches stay open.
                            for (int index = struc._AantalGewijzigdeElementen - 1; index >= 0; index--)
                            {
                                int stuId = struc.GeefGewijzigdElement(index);
                                int stuIndex = struc.ZoekElement(stuId, -1);

                                if (stuIndex >= 0)
                                {
                                    TreeNode tvNode = ZoekTreeNode(treeView, struc, stuIndex);
                                    // When a changed element has no node (for example under a
                                    // collapsed parent), the redraw starts from the root. Because
                                    // the root covers every branch, the loop then stops.
                                    if (tvNode == null)
                                    {
                                    	// Node die moet worden aangepast bestaat niet, dus alles vanaf de wortel tekenen.
                                        tvNode = treeView.Nodes[0];
                                        stuIndex = 0;
                                    }
                                    if (m_ExpandedNodes == null)
                                        m_ExpandedNodes = new List<int>();
                                    else
                                        m_ExpandedNodes.Clear();
                                    ZoekExpandedNodes(tvNode);
                                    TekenTreeView(tvNode.Nodes, struc, stuIndex, selectedId, ref nodeToBeSelected, 1);
                                    if (stuIndex == 0)
                                        break;
                                }
                            }
                            // Selection changes made during the redraw happen with the sync flag
                            // off, so they do not move the grid; the flag is restored before the
                            // final selection.
                            _NuGridMetTreeSync = nuSync;

                            if (nodeToBeSelected != null)
                            {
                                treeView.SelectedNode = nodeToBeSelected;
                            }
                            treeView.EndUpdate();
                        }
                        else
                        {
                            _UcTree.TreeView.Nodes.Clear();
                            VulTreeView();
                        }
                    }
                    // The changed-element list is cleared whenever the TreeView bit is set, even
                    // when nothing had to be redrawn.
                    struc.GewijzigdeElementenWissen();
                }

                int atciveRegelNr = GeefRijNr();

                if (m_RegelTotalenGrid.Visible)
                    m_RegelTotalenGrid.Verversen();

                // The meetstaat control is refreshed only for Alles and AllesBehalveGrid.
                if (teVerversen == ETeVerversen.Alles || teVerversen == ETeVerversen.AllesBehalveGrid)
                {
                    if (m_TradRefChild._UcMeetstaat != null)
                        m_TradRefChild._UcMeetstaat.Verversen(ETeVerversen.Alles);
                }
                // Companion grids follow the restored row, using StuIndex minus one, only when
                // that row is inside the grid.
                if (rijNr < grid.BGetRowCount() && rijNr > -1)
                {
                    int stuIndex = GeefBegrotingTabel(grid).StuIndex(rijNr) - 1;
                    VerversRegelVensterEnRegelTotalen(stuIndex);
                }

                // With focus in a visible regelvenster, the method returns here. It skips the row
                // restore, clearing _Context and the final block reset, so focus stays in the
                // regelvenster.
                if (m_RegelVensterGrid.Visible && m_RegelVensterGrid._Focused)
                {
                    return;
                }
                // With focus that had a context, the grid moves back to the context regel and the
                // menu items follow it.
                if (hasFocus)
                {
                    CurrentRegel(ref atciveRegelNr);

                    var eltgrid = _UcGrid as BTucBegrotingGrid;
                    eltgrid.ZetMenuItemsAanUit(atciveRegelNr);
                }
                else if (teVerversen == ETeVerversen.FocusIsBron)
                {
                    IBegroting bgr = GeefBegroting();
                    if (bgr._Context != null && !BucZoek.ZoekActief(this) && -1 != bgr._Context._RegelNummer)
                    {
                        // Context wijst voorbij de laatste regel: gebruik de voorlaatste.
                        if (bgr._Stu._Aantal == bgr._Context._RegelNummer)
                            --bgr._Context._RegelNummer;

                        // An Element context selects its own tree node; any other type selects its
                        // parent's node.
                        EOnderbouwing typeOnderbouwing = bgr._Stu[bgr._Context._RegelNummer]._Tpe;
                        if (typeOnderbouwing == EOnderbouwing.Element)
                        {
                            _UcTree.TreeView.SelectedNode =
                                ZoekTreeNode(_UcTree.TreeView, bgr._Stu, bgr._Context._RegelNummer);
                        }
                        else
                        {
                            // Context is naar onderbouwing gezet: zoek de parent.
                            _UcTree.TreeView.SelectedNode =
                                ZoekTreeNode(_UcTree.TreeView, bgr._Stu, bgr._Stu.ZoekParent(bgr._Context._RegelNummer));
                        }
                        atciveRegelNr = GeefRijNr();
                        CurrentRegel(ref atciveRegelNr);
                    }
                }
                // A context created at the start of this method also moves the grid to its regel.
                if (hasRegelWijzigingsFocus && context != null && context._ExtraNummer != -1)
                {
                    atciveRegelNr = GeefRijNr();
                    CurrentRegel(ref atciveRegelNr);
                }
                // The context is consumed by this refresh and cleared for the next one.
                begroting._Context = null;

                switch (_Mode)
                {
                    case (ETreeGridMode.Navigatie):
                        blkWijzgn.Reset(0);
                        break;
                    case (ETreeGridMode.Filter):
                        blkWijzgn.Reset(2);
                        break;
                }
            }
            #endregion
        }

        /// <summary>
        /// Zet de in- en uitklapstatus van de gewijzigde elementen in het grid.
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="teVerversen"></param>
        internal void ZetInUitKlapStatusVanGewijzigdeElementen(BucGrid grid, ETeVerversen teVerversen)
        {
            // GridEnInEnUitKlappen handles only the subtree of the last regel the user expanded,
            // not the full list of changed elements.
            if (teVerversen == ETeVerversen.GridEnInEnUitKlappen)
            {
                ZetInUitKlapStatusVanGewijzigdeElementenRegel(grid);
                return;
            }
            IStructuur stuc = m_BegrotingUi._Structuur;

            // For each changed element followed by an onderbouwing at the next index, the
            // visibility of that next row is compared with the collapse state (its own or an
            // ancestor's). Contents are shown or hidden only when they differ.
            for (int i = 0; i < stuc._AantalGewijzigdeElementen; i++)
            {
                int stuId = stuc.GeefGewijzigdElement(i);
                int stuIndex = stuc.ZoekElement(stuId, -1);
                bool isKostenpost = stuc.GeefOnderbouwingsRegel(stuId, stuIndex + 1) != null;
                if (stuIndex >= 0 & isKostenpost)
                {
                    int rijNr = m_BegrotingUi.RijIndex(stuIndex + 1);
                    if (stuc[stuIndex]._Tpe == EOnderbouwing.Element
                        && rijNr < grid.BGetRowCount())
                    {
                        if (HeeftElementStatusIngeklapt(stuIndex, stuc))
                        {
                            if (grid.BGetRowVisible(rijNr))
                                ((BTucBegrotingGrid)grid).ElementInhoudZichtbaarMaken(stuIndex, false);
                        }
                        else if (!grid.BGetRowVisible(rijNr))
                            ((BTucBegrotingGrid)grid).ElementInhoudZichtbaarMaken(stuIndex, true);
                    }
                }
            }
        }

        internal void ZetInUitKlapStatusVanGewijzigdeElementenRegel(BucGrid grid)
        {
            IStructuur stuc = m_BegrotingUi._Structuur;
            // The grid's last expanded index selects the regel; a regel that is not an Element
            // returns at once.
            var laatstUitgeklapteRegelIndex = ((BTucBegrotingGrid)_UcGrid)._LaatstUitGeklapteRegelIndex;
            IBegrotingsRegel aanpassenRegel = stuc[laatstUitgeklapteRegelIndex]._Regel;
            if (aanpassenRegel._OnderbouwingType != EOnderbouwing.Element)
                return;
            // The element is put first and the list is reversed, so the clicked element is handled
            // last, after its underlying elements.
            List<BElement> teVerwerkenElmenten = stuc.GeefOnderliggendeElementen(aanpassenRegel._Id).ToList();
            teVerwerkenElmenten.Insert(0, (BElement)aanpassenRegel);
            teVerwerkenElmenten.Reverse(0, teVerwerkenElmenten.Count);

            foreach (BElement elmt in teVerwerkenElmenten)
            {
                int eltIdStuIndex = stuc.ZoekElement(elmt._Id, -1);
                int eltIdRowIndex = m_BegrotingUi.RijIndex(eltIdStuIndex + 1);
                // Stops the whole walk when an element's first content maps to grid row 0.
                if (eltIdRowIndex == 0)
                    return;

                if (HeeftElementStatusIngeklapt(eltIdStuIndex, stuc))
                {
                    if (grid.BGetRowVisible(eltIdRowIndex))
                        ((BTucBegrotingGrid)grid).ElementInhoudZichtbaarMaken(eltIdStuIndex, false);
                }
                else if (!grid.BGetRowVisible(eltIdRowIndex))
                    ((BTucBegrotingGrid)grid).ElementInhoudZichtbaarMaken(eltIdStuIndex, true);
            }
        }

        private bool HeeftElementStatusIngeklapt(int stuIndexElement, IStructuur structuur)
        {
            // Index 0 and indexes outside the structure return false, which ends the walk up the
            // parents.
            if (stuIndexElement > 0 && stuIndexElement < structuur._Aantal)
            {
                BStructuurRegel stuRegel = structuur[stuIndexElement];
                if (stuRegel._Tpe == EOnderbouwing.Element)
                {
                    // The regel is loaded on demand before its status is read.
                    if (stuRegel._Regel == null)
                        structuur.LeesBegrotingsRegel(stuIndexElement);
                    if (stuRegel._Regel != null && stuRegel._Regel.HeeftStatus(ERegelStatus.INGEKLAPT))
                        return true;
                    // If this element is not collapsed, its parent is checked next. For example,
                    // element 8 under a collapsed parent at 3 returns true.
                    stuIndexElement = structuur.ZoekElement(stuRegel._PrtId, stuIndexElement);
                    return HeeftElementStatusIngeklapt(stuIndexElement, structuur);
                }
            }
            return false;
        }

        internal void GaNaarRegel(int stuIndex)
        {
            IBegrotingTabel tabel = GeefBegrotingTabel();
            // Maps the structure index to a grid row and moves there through CurrentRegel, which
            // needs a context on the begroting.
            int ri = tabel.RijIndex(stuIndex);
            CurrentRegel(ref ri);
        }

        internal void CurrentRegel(ref int rijNrCtrl)
        {
            BContext cx = GeefBegroting()._Context;
            // Without a context the method returns and leaves rijNrCtrl as it was.
            if (cx == null)
                return;

            // Moves only when the context has a regel number or an extra number; rijNrCtrl is then
            // set to the row that actually became active.
            if (-1 != cx._RegelNummer || -1 != cx._ExtraNummer)
            {
                NavigeerNaarRegel(rijNrCtrl);
            }
            rijNrCtrl = _UcGrid.BGetActiveRowIndex();
        }

        internal void NavigeerNaarIndex(int stuIndex)
        {
            // When the table is not an IBegrotingTabel, the row falls back to structure index
            // minus one.
            int rijNr = stuIndex - 1;
            IBegrotingTabel begrtabel = _Tabel as IBegrotingTabel;
            if (begrtabel != null)
                rijNr = begrtabel.RijIndex(stuIndex);

            NavigeerNaarRegel(rijNr);
        }

		// zie ook KlassiekGrid_EnterActies()
        internal void NavigeerNaarRegel(int rijNr)
        {
            // The active-row colour is hidden before moving and shown on the new row, and the cell
            // is scrolled into view.
            _UcGrid.ToonAktieveRijKleur(-1);
            _UcGrid.BSetActiveRowIndex(rijNr);
            _UcGrid.ToonAktieveRijKleur(rijNr);
            _UcGrid.BShowActiveCell(EGridToonRij.Nearest);
        }

        /// <summary>
        /// Vraagt de actieve rij op.
        /// </summary>
        /// <returns></returns>
        private int GeefRijNr()
        {
            IBegrotingTabel tabel = GeefBegrotingTabel();
            IBegroting begroting = GeefBegroting();
            // Without a context, -1. A context without a regel number returns its extra number as
            // given, without mapping it to a grid row.
            if (begroting._Context == null)
                return -1;
            int regelNummer = begroting._Context._RegelNummer;
            if (regelNummer == -1)
            {
                if (begroting._Context._ExtraNummer != -1)
                    return begroting._Context._ExtraNummer;
                
                return -1;
            }
            int rijIndex = tabel.RijIndex(regelNummer);
            return rijIndex;
        }

        private static int BepaalSelectedId(TreeView treeView, IStructuur structuur)
        {
            // Walks from the selected node up to the root. At each level it checks the node, then
            // its next siblings, then its previous siblings, and returns the first id that still
            // exists in the structure.
            for (TreeNode tn = treeView.SelectedNode; tn != null; tn = tn.Parent)
            {
                int selectedId;
                if (NodeActueleId(tn, structuur, out selectedId))
                    return selectedId;
                for (TreeNode next = tn.NextNode; next != null; next = next.NextNode)
                {
                    if (NodeActueleId(next, structuur, out selectedId))
                        return selectedId;
                }
                for (TreeNode prev = tn.PrevNode;prev != null; prev = prev.PrevNode)
                {
                    if (NodeActueleId(prev, structuur, out selectedId))
                        return selectedId;
                }
            }
            // Id 1 is the id that ZoekTreeNode and SyncGridAfterSelect treat as the root node.
            return 1; // Valt terug op hoogste niveau.
        }

        private static bool NodeActueleId(TreeNode treeNode, IStructuur structuur, out int id)
        {
            if (treeNode != null)
            {
                // Document nodes and the documents heading carry no BStructuurRegel, so they never
                // give an id.
                BStructuurRegel item = treeNode.Tag as BStructuurRegel;
                if (item != null)
                {
                    id = item._Id;
                    int ndel;
                    if (structuur.ZoekId(id, out ndel))
                        return true;
                }
            }
            
            id = -1;
            return false;
        }

        /// <summary>
        /// Tekent onderliggende nodes wanneer een node wordt uitgeklapt.
        /// </summary>
        private void Tree_AfterExpand(TreeViewEventArgs e)
        {
            // Reacts only to user-started expands; programmatic Expand calls made while drawing do
            // not trigger another draw.
            if (e.Action != TreeViewAction.Expand || e.Node == null)
                return;

            BStructuurRegel item = GeefStructuurRegel(e.Node);
            if (item == null)
                return;
            IStructuur struc = GeefBegroting()._Stu;
            int eltIndex = struc.ZoekElement(item._Id);
            TreeNode nodeToBeSelected = null;
            int selectedId = -1;
            // Draws the expanded node's children one level deep; selectedId -1 means no node is
            // picked for selection.
            TekenTreeView(e.Node.Nodes, struc, eltIndex, selectedId, ref nodeToBeSelected, 1);
        }

        private void TreeGrid_DragOver(DragEventArgs e)
        {
            // Per default uitzetten drag&drop
            e.Effect = DragDropEffects.None;

            if (m_TradRefChild._BegrotingUi._AlleenLezen)
                return;

            // Accepts either a BBegrotingSelectie or a dragged TreeNode whose Tag is a
            // BStructuurRegel.
            if (!(e.Data.GetDataPresent(typeof(BBegrotingSelectie))))
                if (!(e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false) && (e.Data.GetData("System.Windows.Forms.TreeNode") as TreeNode).Tag is BStructuurRegel))
                {
                    // Het gaat niet om een BStructuurRegel en ook niet om BBegrotingSelectie!
                    return;
                }

            // NodeId bepalen
            TreeNode node = GeefTreeNode(e.X, e.Y);
            // The target must be a structure node under the mouse, in tree coordinates.
            BStructuurRegel item = GeefStructuurRegel(node);
            if (item == null)
                // De doel node kon niet worden bepaald!
                return;

            // Verplaatsen alleen zonder Ctrl-toets (KeyState 8), anders kopiëren.
            if (((int)e.AllowedEffect & (int)DragDropEffects.Move) != 0
                && (e.KeyState & 8) == 0)
            {
                e.Effect = DragDropEffects.Move;
            }
            else if (((int)e.AllowedEffect & (int)DragDropEffects.Copy) != 0)
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// Geef node o.b.v. (x, y) muispositie van DragEventArgs e.
        /// </summary>
        private TreeNode GeefTreeNode(int x, int y)
        {
            TreeView treeView = _UcTree.TreeView;
            // Drag coordinates are screen-based and are converted to the tree's client area before
            // the hit test.
            Point pt = treeView.PointToClient(new Point(x, y));
            return treeView.GetNodeAt(pt);
        }

        /// <summary>
        /// Geef het BStructuurRegel-item van Node, indien mogelijk.
        /// </summary>
        private static BStructuurRegel GeefStructuurRegel(TreeNode node)
        {
            // Nodes without a Tag, and document nodes, give null.
            if (node != null)
            {
                BStructuurRegel str = node.Tag as BStructuurRegel;
                if (str != null)
                    return str;
            }
            return null;
        }

        private void Tree_DragDrop(DragEventArgs e)
        {
            // A read-only begroting ignores drops.
            if (m_TradRefChild._BegrotingUi._AlleenLezen)
                return;
            TreeNode doelNode = GeefTreeNode(e.X, e.Y);
            BStructuurRegel doelItem = GeefStructuurRegel(doelNode);

            // Bij een leeg gebied in de tree is de wortel het doel.
            int eltIndexDoel = (doelItem == null ? 1 : doelItem._Id);

            int selectedId = -1;
            bool selected = false;

            bool redeNode = false;

            // Drag data keyed by the TreeNode type name holds a tree node; the BBegrotingSelectie
            // type name holds a selection number.
            string bBstructuurRegelNaam = typeof(TreeNode).ToString();
            string bBegrotingSelectieNaam = typeof(BBegrotingSelectie).ToString();
            bool toonMeldingVanBerekeningswaarde = _lanraVan.Messages.ShowMessageAutoElementPromoveren.Value.GetValueOrDefault(true);
            _optieNiveauWisseling.ZetPromoveerMelding(toonMeldingVanBerekeningswaarde);

            // Vermijd nieuwe berekening na elke opdracht
            bool rekenenMjobContanteWaardeInvestering = m_BegrotingUi._Begroting._SyratorKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen;
            if (rekenenMjobContanteWaardeInvestering)
                m_BegrotingUi._Begroting._SyratorKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen = false;

            // Opens an opdracht group; the call at the end of the method closes it under the given
            // view and resource text, whether or not the drop succeeded.
            m_BegrotingUi._Begroting.GroepeerOpdrachten();
            // Gooi item in Treeview
            if (e.Data.GetDataPresent(bBstructuurRegelNaam, false))
            {
                TreeNode bronNode = e.Data.GetData(bBstructuurRegelNaam) as TreeNode;
                if (Tree_DragDrop_TreeNode(e, eltIndexDoel, bronNode))
                {
                    selectedId = ((BStructuurRegel)bronNode.Tag)._Id;
                    selected = bronNode.IsSelected;
                    redeNode = true;
                }
            }
            // Gooi begrotingselectie in Treeview
            else if (e.Data.GetDataPresent(bBegrotingSelectieNaam, false))
            {
                BBegrotingSelectie bs = BBegrotingSelectie.GeefBegrotingSelectie((int)e.Data.GetData(bBegrotingSelectieNaam), false);
                if (bs != null && TreeGrid_DragDrop_BgrSelectie(e, -1, eltIndexDoel, bs))
                    redeNode = true;
            }

            if (rekenenMjobContanteWaardeInvestering)
                m_BegrotingUi._Begroting._SyratorKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen = rekenenMjobContanteWaardeInvestering;

            if (redeNode)
            {
                if (m_BegrotingUi._Begroting._SyratorKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen)
                    m_BegrotingUi._Begroting.RekenenMjobContanteWaardeInvestering();

                Verversen(ETeVerversen.Alles);

                // A node that was selected before the move is selected again after the tree
                // redraw, matched by its old id under the target's branch, or under the root's
                // children when dropped on empty space.
                if ((selectedId > -1) & selected)
                {
                    // Treeview selectie handmatig goed zetten na hertekenen van de treeview.
                    TreeView treeView = _UcTree.TreeView;
                    if (doelNode == null)
                    {
                        doelNode = treeView.Nodes[0];
                        foreach (TreeNode tn in doelNode.Nodes)
                        {
                            if (((BStructuurRegel)tn.Tag)._IdOud == selectedId)
                            {
                                treeView.SelectedNode = tn;
                                tn.EnsureVisible();
                                break;
                            }
                        }
                    }
                    else
                    {
                        for (bool found = false; doelNode.Parent != null && !found; doelNode = doelNode.Parent)
                        {
                            foreach (TreeNode tn in doelNode.Nodes)
                            {
                                if (((BStructuurRegel)tn.Tag)._IdOud == selectedId)
                                {
                                    treeView.SelectedNode = tn;
                                    tn.EnsureVisible();
                                    found = true;
                                    break;
                                }
                            }
                        }
                    }
                }

                // The level-change message collected by the option service is shown only after a
                // successful drop.
                _optieNiveauWisseling.ToonBoodschapVenster();
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }

            EViewKey viewnr = m_BegrotingUi._ViewNr;

            m_BegrotingUi._Begroting.GroepeerOpdrachten(viewnr, ProjectResources.TRA015032);
        }

        private void Grid_DragDrop(DragEventArgs e)
        {
            IBegrotingTabel tabel = GeefBegrotingTabel(_UcGrid);
            Point pt = _UcGrid.PointToClient(new Point(e.X, e.Y));
            int rijNr, colNr;

            // The target row is the grid cell under the drop point, mapped to a structure index.
            _UcGrid.BGetCellFromClientCoord(pt.X, pt.Y, out colNr, out rijNr);
            int stuIndexDoel = tabel.StuIndex(rijNr);

            bool redeRegel = false;

            string bBbegtrstructuurRegelNaam = typeof(TreeNode).ToString();
            string bBegrotingSelectieNaam = typeof(BBegrotingSelectie).ToString();
            bool toonMeldingVanBerekeningswaarde = _lanraVan.Messages.ShowMessageAutoElementPromoveren.Value.GetValueOrDefault(true);
            _optieNiveauWisseling.ZetPromoveerMelding(toonMeldingVanBerekeningswaarde);
            // Gooi item in Grid, copy/move
            if (e.Data.GetDataPresent(bBbegtrstructuurRegelNaam, false))
            {
                if (Grid_DragDrop_TreeNode(e, stuIndexDoel, e.Data.GetData(bBbegtrstructuurRegelNaam) as TreeNode))
                    redeRegel = true;
            }
            else if (e.Data.GetDataPresent(bBegrotingSelectieNaam, false))
            {
                // A BBegrotingSelectie dropped on the grid is fetched, but redeRegel stays false,
                // so the drop ends with effect None.
                BBegrotingSelectie.GeefBegrotingSelectie((int)e.Data.GetData(bBegrotingSelectieNaam), false);
            }

            if (redeRegel)
            {
                // After a successful drop, MJOB values are recalculated when active, or marked out
                // of date when not.
                if (GeefBegroting()._SyratorKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen)
                    GeefBegroting().RekenenMjobContanteWaardeInvestering();
                else
                    GeefBegroting()._MjobContanteWaardeIsActueel = false;

                Verversen(ETeVerversen.Alles);
                _optieNiveauWisseling.ToonBoodschapVenster();
            }
            else
                e.Effect = DragDropEffects.None;
        }

        private bool Grid_DragDrop_TreeNode(DragEventArgs e, int stuIndexDoel, TreeNode node)
        {
            // A node without a structure regel refuses the drop.
            BStructuurRegel bron = GeefStructuurRegel(node);

            if (bron == null)
            {
                e.Effect = DragDropEffects.None;
                return false;
            }

            BElement bronElt = bron._Regel as BElement;
            IBegroting bgr = m_TradRefChild._BegrotingUi._BegrotingDb._Begroting;
            // The target element is the target row itself when it is an Element, otherwise that
            // row's parent.
            BStructuurRegel doel = bgr._Stu[stuIndexDoel];
            // indien het stuindexdoel geen element is wordt de parent het doel-element
            int bronEltIndex = (doel._Tpe == EOnderbouwing.Element ? doel._Id : doel._PrtId);

            bool MJOBActiefBerekenen = m_BegrotingUi._Begroting._SyratorKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen;
            if (MJOBActiefBerekenen)
                m_BegrotingUi._Begroting._SyratorKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen = false;

            bool drag_drop_succes = false;

            // A move is done only for an element of this same begroting. The element's full range,
            // from its start to EindeElement, is moved to the target row under the target element.
            if (e.Effect == DragDropEffects.Move && bronElt.IsRegelVanBegroting(bgr))
            {
                int indexvan = bgr._Stu.ZoekElement(bronElt._Id);
                int indexnaar = bgr._Stu.EindeElement(indexvan);

                BSelectie rij = new BSelectie(indexvan, indexnaar);
                // Verplaats Regels

                BOpdracht opdracht = bgr.VerplaatsBegrotingsRegels(rij, stuIndexDoel, bronEltIndex);
                if (opdracht != null)
                {
                    opdracht.SetView(_BegrotingUi._ViewNr);
                    drag_drop_succes = true;
                }
            }
            else 
            {
                // Every other case copies. In a UMC begroting the user is asked about middelen,
                // and an explicit No uses the UMC copy opdracht instead of the plain one.
                e.Effect = DragDropEffects.Copy;

                bool? wijzigingInMiddelenToestaan = null;
                if (bgr._Umc)
                    wijzigingInMiddelenToestaan = _lanraVan.Functions.VraagMiddelOptie(this);

                if (bgr._Umc && wijzigingInMiddelenToestaan.HasValue && !wijzigingInMiddelenToestaan.Value)
                {
                    // Maak kopie volgens de UMC-middelenregels
                    BBegroting.BKopieerBgrRegelsUMCRefAltF opdracht = bronElt.MaakKopieerBegrotingsRegelsOpdrachtRefUmcAltF();
                    opdracht.StuIndexDoel = stuIndexDoel;
                    opdracht.PrtIdDoel = bronEltIndex;

                    opdracht.SetView(_BegrotingUi._ViewNr);
                    if (bgr.KopieerBegrotingsRegels(opdracht) != null)
                        drag_drop_succes = true;

                }
                else
                {
                    BBegroting.BKopieerBgrRegels opdracht = bronElt.MaakKopieerBegrotingsRegelsOpdracht();
                    opdracht.StuIndexDoel = stuIndexDoel;
                    opdracht.PrtIdDoel = bronEltIndex;

                    opdracht.SetView(_BegrotingUi._ViewNr);
                    if (bgr.KopieerBegrotingsRegels(opdracht) != null)
                        drag_drop_succes = true;
                }
            }

            // The MJOB flag is set back only if it was on before.
            if (MJOBActiefBerekenen)
                m_BegrotingUi._Begroting._SyratorKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen = MJOBActiefBerekenen;

            return drag_drop_succes;
        }

        private bool TreeGrid_DragDrop_BgrSelectie(DragEventArgs e, int stuIndexDoel, int doelEltId, BBegrotingSelectie bs)
        {
            // The begroting of the child window is the destination of the drop.
            IBegroting bgr = m_TradRefChild?._BegrotingUi._BegrotingDb._Begroting;

            // A selection from another begroting is always copied, and is refused with an error
            // when the destination lacks any of its valuta.
            if (bs._Begroting != bgr)
            {
                e.Effect = DragDropEffects.Copy;

                if (new BBegroting.BPlakBgrRegels(bs).HeeftOntbrekendeValuta(bgr))
                {
                    string melding = ProjectResources.TRA0039 + ". " + ProjectResources.TRA0038 + ".\r\n" + ProjectResources.TRA0040;
                    _client.ToonMelding(melding, EMessageBoxIcon.Error);
                    return false;
                }
            }

            BOpdracht opdracht = null;

            // The effect chosen in DragOver (or forced to Copy above) decides between moving and
            // copying the selection; success means an opdracht was returned.
            if (e.Effect == DragDropEffects.Move)
            {
                opdracht = bgr.VerplaatsBegrotingsRegels(bs._Selectie, stuIndexDoel, doelEltId);
            }
            if (e.Effect == DragDropEffects.Copy)
            {
                opdracht = bgr.KopieerBegrotingsRegels(bs._Begroting, bs._Selectie, stuIndexDoel, doelEltId);
            }
            if (opdracht != null)
            {
                opdracht.SetView(_BegrotingUi._ViewNr);
                return true;
            }
            return false;
        }

        private bool Tree_DragDrop_TreeNode(DragEventArgs e, int doelEltId, TreeNode bronNode)
        {
            // Tree-to-tree drops: a non-structure source refuses the drop.
            BStructuurRegel bron = GeefStructuurRegel(bronNode);

            if (bron == null)
                return false;

            BElement bronElt = bron._Regel as BElement;
            IBegroting bgr = m_TradRefChild?._BegrotingUi._BegrotingDb._Begroting;

            bool drag_drop_succes = false;

            if (e.Effect == DragDropEffects.Move && bronElt.IsRegelVanBegroting(bgr))
            {
                // Moving an element onto itself is refused before any opdracht is made. Moves pass
                // -1 as the target row, so only the target element id places the moved range.
                if (bronElt._Id == doelEltId)
                    return false;       // niet naar zichzelf verplaatsen.
                e.Effect = DragDropEffects.Move;
                int indexvan = bgr._Stu.ZoekElement(bronElt._Id);
                int indexnaar = bgr._Stu.EindeElement(indexvan);

                BSelectie rij = new BSelectie(indexvan, indexnaar);

                // Verplaats Regels
                BOpdracht opdracht = bgr.VerplaatsBegrotingsRegels(rij, -1, doelEltId);
                if (opdracht != null)
                {
                    opdracht.SetView(_BegrotingUi._ViewNr);
                    drag_drop_succes = true;
                }
            }
            else
            {
                // Kopieer regels
                BBegrotingSelectie s = bronElt.MaakBegrotingSelectie();

                BBegroting.BPlakBgrRegels opdrBronDoel;
                bool? wijzigingInMiddelenToestaan = null;
                if (bgr._Umc)
                    wijzigingInMiddelenToestaan = _lanraVan.Functions.VraagMiddelOptie(this);
                // In a UMC begroting, an explicit No picks the UMC paste object and recalculates
                // first. Either paste object is used only for the valuta check below; the copy
                // itself always uses the plain copy opdracht.
                if (bgr._Umc && wijzigingInMiddelenToestaan.HasValue && !wijzigingInMiddelenToestaan.Value)
                {
                    opdrBronDoel = new BBegroting.BPlakBgrRegelsUMCRef(s);
                    bgr.Rekenen(ERekendiepte.Alles);
                }
                else
                    opdrBronDoel = new BBegroting.BPlakBgrRegels(s);

                if (opdrBronDoel.HeeftOntbrekendeValuta(bgr))
                {
                    string melding = ProjectResources.TRA0039 + ". " + ProjectResources.TRA0038 + ".\r\n" + ProjectResources.TRA0040;
                    _client.ToonMelding(melding, EMessageBoxIcon.Error);
                    return false;
                }

                e.Effect = DragDropEffects.Copy;
                BBegroting.BKopieerBgrRegels opdracht = bronElt.MaakKopieerBegrotingsRegelsOpdracht();
                opdracht.PrtIdDoel = doelEltId;

                opdracht.SetView(_BegrotingUi._ViewNr);
                if (bgr.KopieerBegrotingsRegels(opdracht) != null)
                    drag_drop_succes = true;
            }
            return drag_drop_succes;
        }

        /// <summary>
        /// Verplaatst het element of wijzigt het niveau met Alt + pijltjestoets in de treeview.
        /// </summary>
        public bool OnAltKeyPressedInTreeview(Keys key, Object tag)
        {
            // Only structure nodes are handled; anything else returns false so the tree can use
            // the key normally.
            BStructuurRegel item = tag as BStructuurRegel;
            if (item == null)
                return false;
            BElement elt = item._Regel as BElement;

            IBegroting begroting = GeefBegroting();
            int stuIndexBgr;
            if (!begroting._Stu.ZoekId(elt._Id, out stuIndexBgr))
                return false;

            BOpdracht opdracht;
            // Up and Down move the element among its siblings; Left and Right change its level.
            // Any failure, or any other key, returns false without a refresh.
            switch (key)
            {
                case Keys.Up:
                    if(!begroting.VerplaatsOnderbouwing(stuIndexBgr, true, _BegrotingUi._ViewNr, true))
                        return false;
                    break;
                case Keys.Down:
                    if(!begroting.VerplaatsOnderbouwing(stuIndexBgr, false, _BegrotingUi._ViewNr, true))
                        return false;
                    break;
                case Keys.Left:
                    opdracht = begroting.WijzigNiveauBgrRegel(stuIndexBgr, false);
                    if (opdracht == null)
                        return false;
                    opdracht.SetView(_BegrotingUi._ViewNr);
                    break;
                case Keys.Right:
                    opdracht = begroting.WijzigNiveauBgrRegel(stuIndexBgr, true);
                    if (opdracht == null)
                        return false;
                    opdracht.SetView(_BegrotingUi._ViewNr);
                    break;
                default:
                    return false;
            }
            Verversen(ETeVerversen.Alles);
            return true;
        }

        #endregion Underscore methodes

        #region macro methodes
        private void BTucBegroting_VisibleChanged(object sender, EventArgs e)
        {
            // Every time the control becomes visible, it does a full refresh, applying changes
            // made while it was hidden.
            if (Visible)
            {
                Verversen(ETeVerversen.Alles);
            }
        }

        /// <summary>
        /// Wanneer index leeg is wordt deze berekend op basis van de huidige actieve rij. Is deze rij tevens leeg dan wordt niet gesynchroniseerd.
        /// </summary>
        /// <param name="index">Index van de regel in het navigatiegrid.</param>
        public void SynchroniseerTreeMetGrid(int index = -1)
        {
            // With no index given, the active row's structure index is used. With no active row,
            // index stays -1 and nothing is synced.
            if (index == -1)
            {
                IBegrotingTabel tabel = GeefBegrotingTabel(_UcGrid);
                int regelIndex = _UcGrid.BGetActiveRowIndex();
                if (regelIndex > -1)
                    index = tabel.StuIndex(regelIndex);
            }

            // Index 0 is never synced. A row that is not an Element selects its parent's node.
            if (index > 0)
            {
                IStructuur struc = GeefStuctuurLijst();
                int owItem = struc[index]._Tpe == EOnderbouwing.Element ? index : GeefStuctuurLijst().ZoekParent(index);
                TreeNode tn = ZoekTreeNode(_UcTree.TreeView, struc, owItem);
                if (tn != null)
                {
                    // The sync flag is off while SelectedNode changes, the same guard used in
                    // SyncGridAfterSelect and Verversen, and is restored afterwards.
                    bool nuSync = _NuGridMetTreeSync;
                    if (nuSync)
                        _NuGridMetTreeSync = false;
                    if (_UcTree.TreeView.SelectedNode != tn)
                        _UcTree.TreeView.SelectedNode = tn;
                    _NuGridMetTreeSync = nuSync;
                }
            }
        }

        public void ToonScenario()
        {
            // Needs an active row; the cast assumes the navigation grid is current.
            if (_UcGrid.BGetActiveRowIndex() > -1)
            {
                ((BTucBegrotingGrid)_UcGrid).ToonScenario();
            }
        }

        private void VulTreeView()
        {
            // The root caption depends on whether the begroting is read-only; the root's Tag is
            // structure entry 0, so it counts as a structure node.
            _UcTree.SetReadOnly(m_BegrotingUi._AlleenLezen);
            IBegroting bgr = GeefBegroting();
            TreeView treeView = GeefTreeView();
            treeView.BeginUpdate();
            string root = m_BegrotingUi._AlleenLezen ? ProjectResources.TRA0123 : ProjectResources.TRA0125;
            TreeNode rootNode = treeView.Nodes.Add(root);
            BStructuurRegel stu = bgr._Stu[0];
            rootNode.Tag = stu;
            int selectedIndex = -1;
            TreeNode nodeToBeSelected = null;
            // Children are drawn one level below each collapsed node. Because m_ExpandedNodes may
            // still be null here, only the root counts as expanded.
            TekenTreeView(rootNode.Nodes, bgr._Stu, 0, selectedIndex, ref nodeToBeSelected, 1);
            if (treeView.Nodes.Count != 0)
                rootNode.Expand();

            // Tekenen documenten
            TekenTreeviewDocumenten(treeView);

            treeView.EndUpdate();
        }

        private void TekenTreeView(TreeNodeCollection nodes, IStructuur structuur, int eltIndex,
            int selectedId, ref TreeNode nodeToBeSelected, int diepte)
        {
            // diepte is a depth budget. Expanded nodes pass it on unchanged and collapsed nodes
            // pass one less, so a collapsed node gets only its direct children. Those children
            // give the node its expand button, and deeper levels wait for Tree_AfterExpand.
            if (diepte < 0)
                return;

            try
            {
                BStructuurRegel stu = structuur[eltIndex];
                int eltId = stu._Id;
                int j = 0;
                // GeefSubElement moves eltIndex to each child element in turn.
                while (structuur.GeefSubElement(eltId, ref eltIndex))
                {
                    // subElements tekenen
                    structuur.LeesBegrotingsRegel(eltIndex);
                    stu = structuur[eltIndex];
                    BElement bgrElt = (BElement)stu._Regel;
                    string eltNaam = bgrElt._CclCde + BStatics.c_Spatie + bgrElt._Oms;

                    TreeNode node;
                    // Existing nodes are reused by position and only their text and Tag are
                    // updated. Missing ones are appended, and surplus nodes are removed after the
                    // loop.
                    if (j < nodes.Count)
                    {
                        node = nodes[j];
                        node.Text = eltNaam;
                    }
                    else
                    {
                        node = nodes.Add(eltNaam);
                    }

                    node.Tag = stu;

                    // A node counts as expanded when either its current id or its old id was
                    // recorded, so expansion survives operations that give an element a new id.
                    bool isExpanded = IsNodeExpanded(stu._Id) || IsNodeExpanded(stu._IdOud);

                    if (node.IsExpanded)
                    {
                        if (!isExpanded)
                            node.Collapse();
                    }
                    else if (isExpanded)
                        node.Expand();

                    if (stu._Id == selectedId)
                        nodeToBeSelected = node;

                    // Example: with root expanded and a collapsed child, the child's call receives
                    // depth 0. It draws the child's own children, and their calls at -1 return at
                    // once.
                    TekenTreeView(node.Nodes, structuur, eltIndex, selectedId, ref nodeToBeSelected, diepte - (isExpanded ? 0 : 1));
                    if (isExpanded && !node.IsExpanded)
                        node.Expand();
                    ++j;
                }
                while (nodes.Count > j)
                    // Wis eventueel overgebleven nodes.
                    nodes.RemoveAt(j);
            }
            catch (NullReferenceException ex)
            {
                // A NullReferenceException while drawing is logged and the whole tree is rebuilt
                // from scratch.
                _logger.LogExceptionWithMessage(ex);
                _UcTree.TreeView.Nodes?.Clear();
                VulTreeView();
            }
        }

        private void TekenTreeviewDocumenten(TreeView treeView)
        {
            // The documents heading is a separate top-level node after the root, matched later by
            // its resource text.
            TreeNode baseNode = treeView.Nodes.Add(ProjectResources.Documenten);

            // Documents are ordered by their sort name before nodes are added.
            var documenten = GeefBegroting().GeefDocumenten().OrderBy(x => BegrotingDocument.GeefSorteerNaam(x.Naam));
            foreach (BegrotingDocument document in documenten)
            {
                TreeNode node = baseNode.Nodes.Add(document.Naam);
                node.Tag = document;
                node.ImageIndex = node.SelectedImageIndex = 7;
            }
        }

        public void TekenTreeviewNieuwDocument(BegrotingDocument nieuwDocument)
        {
            if (nieuwDocument == null)
                return;

            TreeNode heading = ZoekHoofdNode(ProjectResources.Documenten);
            if (heading == null)
                return;

            // Inserts before the first node whose text compares higher. For example, with "A" and
            // "C" present, "B" goes to index 1.
            int index = 0;
            foreach (TreeNode tn in heading.Nodes)
            {
                if (BegrotingDocument.Vergelijk(nieuwDocument.Naam, tn.Text) < 0)
                    break;
                ++index;
            }

            // invoegen van het nieuwe document
            TreeNode node = heading.Nodes.Insert(index, nieuwDocument.Naam);
            node.ImageIndex = node.SelectedImageIndex = 7;
            node.Tag = nieuwDocument;
        }

        public void TreeviewVerwijderDocument(BegrotingDocument document)
        {
            // Null documents, a missing heading or a document without a node are ignored.
            if (document == null)
                return;

            TreeNode documentNode = GeefDocumentNode(document);
            if (documentNode == null)
                return;

            documentNode.Remove();
        }

        private TreeNode GeefDocumentNode(BegrotingDocument document)
        {
            TreeNode heading = ZoekHoofdNode(ProjectResources.Documenten);
            if (heading == null)
                return null;

            foreach (TreeNode node in heading.Nodes)
            {
                // Matched by reference to the document object, not by name.
                if (node.Tag == document)
                    return node;
            }
            return null;
        }

        internal BegrotingDocument GeefBegrotingDocument()
        {
            // Returns null when the tree has no activity node or the node is not a document.
            TreeNode activiteit = _UcTree.GeefActiviteitNode();
            if (activiteit == null)
                return null;

            return activiteit.Tag as BegrotingDocument;
        }

        private TreeNode ZoekHoofdNode(string text)
        {
            TreeView treeView = GeefTreeView();
            // Only the top-level nodes are searched.
            if (treeView == null)
                return null;

            foreach (TreeNode node in treeView.Nodes)
            {
                if (node.Text == text)
                    return node;
            }
            return null;
        }

        /// <summary>
        /// Zoekt de node op via de ouder nodes.
        /// </summary>
        private TreeNode ZoekTreeNode(TreeView treeView, IStructuur structuur, int eltIndex)
        {
            BStructuurRegel item = structuur[eltIndex];

            // Id 1 is the root node; entries whose parent id is 1 are searched among the root's
            // children. Other entries find their parent's node recursively first.
            if (item._Id == 1)
            {	// Gaat om rootnode.
                return treeView.Nodes[0];
            }

            // Kijk wie de ouder is en vraag hem op.
            TreeNode oudenode = null;
            if (item._PrtId == 1)
            {
                oudenode = treeView.Nodes[0];
            }
            else
            {
                int oudIndex = structuur.ZoekParent(eltIndex);
                if (oudIndex > -1)
                {
                    oudenode = ZoekTreeNode(treeView, structuur, oudIndex);
                }
            }
            if (oudenode != null)
            {
                // Returns null when the parent's node has not drawn this child, for example under
                // a collapsed branch.
                foreach (TreeNode node in oudenode.Nodes)
                {
                    if (((BStructuurRegel)node.Tag)._Id == item._Id)
                    {
                        return node;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Ruim nodes op in de treeview die door een verplaatsopdracht zijn verplaatst.
        /// </summary>
        public void OpruimenTreeNodesVanOpdracht(BOpdracht opdracht)
        {
            // Drawing is suspended for the whole cleanup and resumed at the end, even when the
            // opdracht is not a move.
            BBegroting.BVerplaatsBgrRegels verplaatsOpdracht = opdracht as BBegroting.BVerplaatsBgrRegels;
            _UcTree.TreeView.BeginUpdate();

            if (verplaatsOpdracht != null && verplaatsOpdracht._DoelStructuurRegels.Count != 0)
            {
                List<TreeNode> ontkoppeldeNodes = new List<TreeNode>();
                // Reverse changes the opdracht's own list in place.
                verplaatsOpdracht._DoelStructuurRegels.Reverse();
                int itemIndex = _BegrotingUi._Structuur.ZoekElement(verplaatsOpdracht.PrtIdDoel);
                TreeNode wortelNode = ZoekTreeNode(_UcTree.TreeView, _BegrotingUi._Structuur, itemIndex);
                TreeNode bevriesNode = wortelNode;   // Deze node wordt niet gewist

                // For each moved structure regel that is an Element, the target branch is walked
                // up to just below the root. Child nodes with the moved element's id under an
                // ancestor whose id matches its parent id are collected for removal.
                foreach (BStructuurRegel nieuw in verplaatsOpdracht._DoelStructuurRegels)
                {
                    for (; bevriesNode.Parent != null; bevriesNode = bevriesNode.Parent)
                    {
                        if (nieuw._Tpe == EOnderbouwing.Element && nieuw._PrtId == ((BStructuurRegel)bevriesNode.Tag)._Id)
                        {
                            foreach (TreeNode oudNode in bevriesNode.Nodes)
                            {
                                if (((BStructuurRegel)oudNode.Tag)._Id == nieuw._Id)
                                    ontkoppeldeNodes.Add(oudNode);
                            }
                        }
                    }
                    // Terug naar wortel voor volgende zoekopdracht
                    bevriesNode = wortelNode;
                }

                // Verwijderen van de onthouden nodes
                foreach (TreeNode oudBevriesNode in ontkoppeldeNodes)
                    bevriesNode.Nodes.Remove(oudBevriesNode);
            }
            _UcTree.TreeView.EndUpdate();
        }

        private void ZoekExpandedNodes(TreeNode node)
        {
            // Only expanded nodes are recorded and descended into, so ids below a collapsed node
            // are never collected.
            if (node.IsExpanded)
            {
                BStructuurRegel item = GeefStructuurRegel(node);
                if (item == null)
                    return;
                m_ExpandedNodes.Add(item._Id);
                foreach (TreeNode tn in node.Nodes)
                    ZoekExpandedNodes(tn);
            }
        }

        private bool IsNodeExpanded(int eltId)
        {
            // Before any collection, only the root id 1 counts as expanded.
            if (m_ExpandedNodes == null)
                return eltId == 1;
            foreach (int ndEltOud in m_ExpandedNodes)
                if (ndEltOud == eltId)
                    return true;
            return false;
        }

        /// <summary>
        /// Ververs de grafische objecten van de meting van de actieve regel.
        /// </summary>
        public void VerversMetingen()
        {
            // Uses the active row's structure index, so it follows the navigation grid's
            // selection.
            int stuIndex = GeefBegrotingTabel().StuIndex(_UcGrid.BGetActiveRowIndex());
            VerversGrafischeObjecten(stuIndex);
        }
        #endregion macro-methodes

        #region Component Designer generated code

        /// <summary> 
        /// Vereiste methode voor Designerondersteuning - 
        /// wijzig de inhoud van deze methode niet met de code-editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BTucBegroting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "BTucBegroting";
            this.Size = new System.Drawing.Size(2040, 908);
            this.ResumeLayout(false);
        }

        #endregion

        #region Filter
        /// <summary>
        /// A one-row view on the begroting table shared by the companion grids. Only its first
        /// filter entry is read or written in this class.
        /// </summary>
        public class BBegrRegelFilter : BGefilterdeTabel
        {
            public BBegrRegelFilter(IFCTabel bronTabel)
                : base(bronTabel)
            {
                this.Filter(1);
                // Starting at -1 means the first comparison against a real row in
                // VerversRegelVensterEnRegelTotalen always refilters.
                base.GeefFilter()[0] = -1;
            }

            public void Filteren(int rij)
            {
                base.GeefFilter()[0] = rij;
            }
        }
        #endregion
        #region Filter grid
        /// <summary>
        /// The filter grid variant of BTucBegrotingGrid. It hooks the shared "Filter popup menu"
        /// tool in its constructor and unhooks it in Dispose.
        /// </summary>
        public class BucBegrotingFilterGrid : BTucBegrotingGrid
        {
            private readonly BBegrFilterFilter m_BegrFilterFilter;

            public BucBegrotingFilterGrid(BTradRefChild tradRefChild, BTucBegroting parwin,
                        BBegrotingUi begrotingUi, BBegrFilterFilter tabel)
                : this(tradRefChild, parwin, begrotingUi, tabel, null) { }

            public BucBegrotingFilterGrid(BTradRefChild tradRefChild, BTucBegroting parwin,
                        BBegrotingUi begrotingUi, BBegrFilterFilter tabel, BTabelOpmaak opmaak)
                : base(tradRefChild, parwin, begrotingUi, tabel, opmaak)
            {
                // bijzondere dingen voor filtergrid
                MaakPopupmenu();
                m_BegrFilterFilter = tabel;
                // Marks this grid itself as a filter view; IsFilterView reads the navigation
                // grid's flag, not this one.
                _FilterView = true;

            }

            protected override void Dispose(bool disposing)
            {
                // The popup handler is removed only when the tool exists, matching the condition
                // under which MaakPopupmenu added it.
                if (disposing && _client.ToolbarsManager.Tools.Exists("Filter popup menu"))
                {
                    ((PopupMenuTool)_client.ToolbarsManager.Tools["Filter popup menu"]).BeforeToolDropdown
                    -= new BeforeToolDropdownEventHandler(PopupMenuTool_BeforeToolDropdown);
                }
                base.Dispose(disposing);
            }
            #region popup

            public void Sorteer(int gridKolomNr, int volgorde)
            {
                // A non-negative grid column is mapped to its table column; -1 means normal order.
                // After sorting, the rows are cleared and redrawn.
                int tttKolomNr = gridKolomNr >= 0 ? _Opmaak.GeefKolom(gridKolomNr)._TabelKolomNr : -1;
                m_BegrFilterFilter.Sorteer(tttKolomNr, volgorde);
                WisGegevens(false);
                TekenRijen();
            }

            public void SorteerOpheffen()
            {
                // Clearing the sort sorts on column -1 in ascending order.
                Sorteer(-1, 1);
            }

            private void MaakPopupmenu()
            {
                // Hook Menu: check bestaan
                if (_client.ToolbarsManager.Tools.Exists("Filter popup menu"))
                {
                    // The context menu and its handler are attached only when the toolbar defines
                    // the filter popup.
                    _client.ToolbarsManager.SetContextMenuUltra(this, "Filter popup menu");
                    ((PopupMenuTool)_client.ToolbarsManager.Tools["Filter popup menu"]).BeforeToolDropdown
                        += new BeforeToolDropdownEventHandler(PopupMenuTool_BeforeToolDropdown);
                }
            }

            /// <summary>
            /// Turns off the Sort Column tools if the column isn't sortable.
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void PopupMenuTool_BeforeToolDropdown(object sender, BeforeToolDropdownEventArgs e)
            {
                // The handler is shared by every control that uses the popup, so only drops opened
                // from this grid are handled.
                if (e.SourceControl == this)
                {
                    // Sorting is enabled only when bit 1 of _RowColSelect is set and bit 2 is
                    // clear.
                    bool sortable = (_RowColSelect & 1) != 0 && (_RowColSelect & 2) == 0;

                    _client.ToolbarsManager.Tools["Filter Sorteer als 1e kolom"].SharedProps.Enabled = sortable;
                    _client.ToolbarsManager.Tools["Filter Sorteer als 2e kolom"].SharedProps.Enabled = sortable;
                }
            }

            internal void CmSorteer1()
            {
                int volgorde = 1;

                // Holding Ctrl negates the order. For example, CmSorteer2 with Ctrl sorts with
                // volgorde -2.
                if ((ModifierKeys & Keys.Control) != 0)
                    volgorde = -volgorde;

                Sorteer(BGetActiveColumnIndex(), volgorde);
            }

            internal void CmSorteer2()
            {
                int volgorde = 2;

                if ((ModifierKeys & Keys.Control) != 0)
                    volgorde = -volgorde;

                Sorteer(BGetActiveColumnIndex(), volgorde);
            }

            internal void CmSorteerNormaal()
            {
                int volgorde = 1;

                if ((ModifierKeys & Keys.Control) != 0)
                    volgorde = -volgorde;

                // Sorts on column -1; holding Ctrl passes -1 as the order.
                Sorteer(-1, volgorde);
            }
            #endregion

            protected override void OnLeave(EventArgs e)
            {
                base.OnLeave(e);
                // Menu functions for the filter grid are switched off on leave and back on in
                // OnEnter below.
                m_TradRefChild.SetMenuFuncties(EViewKey.FilterGrid, false);
            }

            protected override void OnEnter(EventArgs e)
            {
                base.OnEnter(e);
                m_TradRefChild.SetMenuFuncties(EViewKey.FilterGrid, true);
            }
        }
        #endregion Filter grid
    }
}
