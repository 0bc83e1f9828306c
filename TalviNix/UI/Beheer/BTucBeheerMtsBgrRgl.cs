/*
 * Shows a list of BMeetstaat items (BucBeheerMeetstaten, docked at the top) above a splitter and a
 * BTucBeheerMtsBgrRegels list that fills the rest, and loads the lower list with the regels of
 * whichever item is focused and selected in the upper one. Refreshes are driven by version
 * counters: on entry the control compares the versions it stored with those of m_Begroting and
 * reloads only the part that changed. A toolbars-manager popup is attached to the lower list, and
 * its clicks are forwarded to that list's handlers. The control also serves as the upper list's
 * IVerwijderMeetstaatHandler, hiding or closing meetstaat views in a BTradRefChild parent. After
 * load it disables itself when the license provider reports no HeeftModuleMeten.
 */
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.UI.Begroting;
using TalviNix.UI.Brink;
using TalviNix.UI.Programma;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using TalviNix.UI.LicenseModule;
using TalviNix.UI.Extensions;

namespace TalviNix.UI.Beheer
{
    public class BTucBeheerMtsBgrRgl : BucTitel, IVerwijderMeetstaatHandler
    {
        /// <summary>
        /// The begroting every list, lookup and version check reads from.
        /// </summary>
        private readonly IBegroting m_Begroting;

        /// <summary>
        /// Both services are resolved from the IoC container when the control is constructed.
        /// </summary>
        private readonly ILicenseProvider _licenseProvider = DependencyConfiguration.IoC.Resolve<ILicenseProvider>();
        private readonly ITradClient _client = DependencyConfiguration.IoC.Resolve<ITradClient>();

        /// <summary>
        /// Value of m_Begroting._MeetstaatVersie at the last Verversen; OnEnter reloads the upper
        /// list when the two differ.
        /// </summary>
        private int m_MeetstaatVersie;
        /// <summary>
        /// Value of m_Begroting._Versie at the last regel refresh in OnEnter; it starts at 0 and
        /// changes only there.
        /// </summary>
        private int m_BegrotingVersie;
        private BucBeheerMeetstaten m_BucBeheerMeetstaten;
        private BTucBeheerMtsBgrRegels m_BucBeheerMtsBgrRegels;
        private Splitter m_Splitter;
        private UltraToolbarsManager m_ToolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BucTitel_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BucTitel_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BucTitel_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BucTitel_Toolbars_Dock_Area_Top;

        /// <summary>
        /// Tool keys created in InitializeComponent; MaakPopupMenu and ToolbarsManager_ToolClick
        /// find tools by these strings, so they must match the constructor keys there.
        /// </summary>
        private const string CMNU_BEHEER = "Beheer";
        private const string CMNU_GA_NAAR = "Ga naar";
        private const string CMNU_OMSCHRIJVING = "Omschrijving";
        private const string CMNU_KOPPELING_VERBREKEN = "Verbreken";
        private const string CMNU_KOPPELING_HERSTELLEN = "Herstellen";
        private IContainer components;

        /// <summary>
        /// Order matters: InitializeComponent must create m_ToolbarsManager before MaakVensters
        /// calls MaakPopupMenu. The column widths are set only once the child lists exist, and
        /// Columns[4] needs the lower list to have at least five columns.
        /// </summary>
        public BTucBeheerMtsBgrRgl(ContainerControl parentControl, IBegroting begroting, bool alleenLezen)
          : base()
        {
            InitializeComponent();

            m_Begroting = begroting;

            this.Dock = DockStyle.Fill;

            MaakVensters(alleenLezen);

            parentControl.Controls.Add(this);

            // Stel de kolombreedtes van de lijst met begrotingsregels in.
            m_BucBeheerMtsBgrRegels._ListView.Columns[1].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            m_BucBeheerMtsBgrRegels._ListView.Columns[2].Width = 400;
            m_BucBeheerMtsBgrRegels._ListView.Columns[3].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            m_BucBeheerMtsBgrRegels._ListView.Columns[4].Width = 60;
        }

        private void MaakVensters(bool alleenLezen)
        {
            var negeerMeetstaattypen = m_Begroting._Meetstaten;

            // The upper list's selection change loads the lower list, and its default action opens
            // the item in the active BTradRefChild.
            m_BucBeheerMeetstaten = new BucBeheerMeetstaten(this, m_Begroting, negeerMeetstaattypen, false, alleenLezen);
            m_BucBeheerMeetstaten.Dock = DockStyle.Top;
            m_BucBeheerMeetstaten._ListView.SelectedIndexChanged += OnMeetStatenSelectedIndexChanged;
            m_BucBeheerMeetstaten._ListviewDefaultAktieDlgte = OnMeetstaatDefaultAktie;
            m_BucBeheerMeetstaten.VerwijderMeetstaatHandler = this;

            m_Splitter = new Splitter();
            m_Splitter.Dock = DockStyle.Top;

            // The lower list gets m_BucBeheerMeetstaten.VerversMeetstaat as a callback, so it can
            // call back into the upper list.
            m_BucBeheerMtsBgrRegels = new BTucBeheerMtsBgrRegels(this, m_Begroting, m_BucBeheerMeetstaten.VerversMeetstaat);
            m_BucBeheerMtsBgrRegels.Dock = DockStyle.Fill;

            // WinForms docks controls in reverse order of the collection, so adding the Fill list
            // first and the top-docked list last puts the upper list at the top, the splitter
            // under it and the lower list in the space left over.
            this.Controls.AddRange(new Control[] { m_BucBeheerMtsBgrRegels, m_Splitter, m_BucBeheerMeetstaten });

            MaakPopupMenu(alleenLezen);
        }

        /// <summary>
        /// The view argument is ignored, so both overloads do the same refresh.
        /// </summary>
        public override void Verversen(ETeVerversen teVerversen, int view)
        {
            this.Verversen(teVerversen);
        }

        /// <summary>
        /// Reloads only the upper list, passing -1 as the second argument, and records the
        /// meetstaat version so OnEnter skips a reload until that version changes; teVerversen is
        /// not used.
        /// </summary>
        public override void Verversen(ETeVerversen teVerversen)
        {
            m_BucBeheerMeetstaten.Verversen(m_Begroting._Meetstaten, -1);
            m_MeetstaatVersie = m_Begroting._MeetstaatVersie;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // When hosted in the designer, the refresh and the license check are skipped.
            if (this.IsInDesignMode())
            {
                return;
            }

            this.Verversen(ETeVerversen.Alles);

            if (!_licenseProvider.HeeftModuleMeten())
            {
                Enabled = false;
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);

            // Keeps roughly the same row focused across a reload. Example: with row 4 focused and
            // 3 items after the reload, index is clamped from 4 to 2 (Count - 1); with no focused
            // row, -1 becomes 0.
            if (m_MeetstaatVersie != m_Begroting._MeetstaatVersie)
            {
                int index = -1;
                ListViewItem l = m_BucBeheerMeetstaten._ListView.FocusedItem;

                if (l != null)
                {
                    index = l.Index;
                }

                Verversen(ETeVerversen.Alles);

                //Reset de focused item
                int aantalItemsInLijst = m_BucBeheerMeetstaten._ListView.Items.Count - 1;

                if (index > aantalItemsInLijst)
                {
                    index = aantalItemsInLijst;
                }

                if (index == -1)
                {
                    index = 0;
                }

                if (m_BucBeheerMeetstaten._ListView.Items != null)
                {
                    // On an empty list the clamp leaves -1, which then becomes 0, so this count
                    // check stops Items[0] from being indexed.
                    if (m_BucBeheerMeetstaten._ListView.Items.Count > 0)
                    {
                        m_BucBeheerMeetstaten._ListView.Items[index].Selected = true;
                        m_BucBeheerMeetstaten._ListView.Items[index].Focused = true;
                    }
                }
            }

            // m_BegrotingVersie is updated only when a row is focused, even if its Tag is not a
            // BMeetstaat; without a focused row the check runs again on the next entry.
            if (m_BegrotingVersie != m_Begroting._Versie)
            {
                // Ververs alleen de koppelingen.
                ListViewItem item = m_BucBeheerMeetstaten._ListView.FocusedItem;
                if (item != null)
                {
                    BMeetstaat mst = item.Tag as BMeetstaat;
                    if (mst != null)
                    {
                        VerversBegrotingsRegels(mst);
                    }
                    m_BegrotingVersie = m_Begroting._Versie;
                }
            }

            // Refreshes the upper list again when its _MeetstaatModelVersie differs from the
            // static GeefMeetstaatModelVersie().
            if (m_BucBeheerMeetstaten != null && m_BucBeheerMeetstaten._MeetstaatModelVersie !=
              BucBeheerMeetstaten.GeefMeetstaatModelVersie())
            {
                ((BucTitel)m_BucBeheerMeetstaten).Verversen(ETeVerversen.Alles);
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
        }

        /// <summary>
        /// Moves the upper list to the item whose BMeetstaat _Id equals the _MeetstaatId of the
        /// koppeling found for context._ExtraNummer. Each item's Tag is expected to be a
        /// BMeetstaat; an empty list or a list with no match leaves the list unchanged.
        /// </summary>
        public void GaNaarContext(BContext context)
        {
            if (m_BucBeheerMeetstaten._ListView.Items.Count <= 0)
            {
                return;
            }

            var mstKoppeling = m_Begroting.ZoekMeetstaatKoppeling(context._ExtraNummer);
            foreach (ListViewItem li in m_BucBeheerMeetstaten._ListView.Items)
            {
                if ((li.Tag as BMeetstaat)._Id == mstKoppeling._MeetstaatId)
                {
                    m_BucBeheerMeetstaten.GaNaarItem(li.Index);
                    return;
                }
            }
        }

        /// <summary>
        /// OnMeetstaatDefaultAktie
        /// </summary>
        public void OnMeetstaatDefaultAktie(object sender, System.EventArgs e)
        {
            // Works only when the active MDI child is a BTradRefChild. It shows the focused
            // BMeetstaat with its own _Opmaak, then jumps to the document line only when
            // ZoekEerstGekoppeldeBgrRegel returns a non-negative value for its _Id.
            var listViewItem = m_BucBeheerMeetstaten._ListView.FocusedItem;

            if (listViewItem == null)
            {
                return;
            }

            if (listViewItem.Tag is not BMeetstaat meetstaat)
            {
                return;
            }

            var bTradRefChild = _client.ActiveMdiChild as BTradRefChild;

            if (bTradRefChild != null)
            {
                bTradRefChild.ToonMeetstaat(null, meetstaat, meetstaat._Opmaak);

                if (m_Begroting.ZoekEerstGekoppeldeBgrRegel(meetstaat._Id) >= 0)
                    bTradRefChild._UcMeetstaat.GaNaarDocumentRegel();
            }
        }

        /// <summary>
        /// OnMeetStatenSelectedIndexChanged
        /// </summary>
        private void OnMeetStatenSelectedIndexChanged(object sender, System.EventArgs e)
        {
            var listViewItem = m_BucBeheerMeetstaten._ListView.FocusedItem;

            if (listViewItem == null)
            {
                return;
            }

            // SelectedIndexChanged also fires when an item is deselected, so the Selected check
            // keeps the deselect half of a selection change from loading the lower list.
            if (!listViewItem.Selected)
                return;

            if (listViewItem.Tag is not BMeetstaat meetstaat)
            {
                return;
            }

            VerversBegrotingsRegels(meetstaat);
        }

        /// <summary>
        /// Methode die wordt aangeroepen vanuit de meetstatenlijst bij het verwijderen van een meetstaat
        /// </summary>
        /// <param name="meetstaat"></param>
        /// <returns></returns>
        public bool VerwijderMeetstaat(BMeetstaat meetstaat)
        {
            // Returns true on every path. If the parent BTradRefChild's _UcMeetstaat shows the
            // same meetstaat (_Id match), that view is disabled and hidden. An open
            // OverzichtMeetstaatDlg that has a BucMeetstaat is closed whichever meetstaat it
            // shows.
            if (Parent is not BTradRefChild bTradRefChild)
                return true;

            BucBegrMeetstaat bucBegrMeetstaat = bTradRefChild._UcMeetstaat;

            if (bucBegrMeetstaat == null)
                return true;

            if (bucBegrMeetstaat.Meetstaat._Id == meetstaat._Id)
            {
                bucBegrMeetstaat.Enabled = false;
                bucBegrMeetstaat.Visible = false;
            }

            if (bucBegrMeetstaat.OverzichtMeetstaatDlg != null)
            {
                BOverzichtMeetstaatDlg bOverzichtMeetstaatDlg = bucBegrMeetstaat.OverzichtMeetstaatDlg;

                if (bOverzichtMeetstaatDlg.BucMeetstaat != null)
                    bOverzichtMeetstaatDlg.Close();
            }

            return true;
        }

        /// <summary>
        /// OnVisibleChanged
        /// </summary>
        /// <param name="e"></param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Shows both child lists again each time this control becomes visible; nothing is
            // hidden when it becomes invisible.
            if (this.Visible)
            {
                m_BucBeheerMeetstaten.Visible = true;
                m_BucBeheerMtsBgrRegels.Visible = true;
            }
        }

        /// <summary>
        /// VerversBegrotingsRegels
        /// Toont de begrotingsregels die bij de meetstaat horen.
        /// </summary>
        private void VerversBegrotingsRegels(BMeetstaat mst)
        {
            m_BucBeheerMtsBgrRegels.ToonRegels(mst);
        }

        /// <summary>
        /// GeefGeselecteerdeMeetstaten
        /// </summary>
        public IList<BMeetstaat> GeefGeselecteerdeMeetstaten()
        {
            // Hands back the selection of the upper list, not of the regels list.
            return m_BucBeheerMeetstaten.GeefGeselecteerdeMeetstaten();
        }

        /// <param name="alleenLezen"></param>
        private void MaakPopupMenu(bool alleenLezen)
        {
            // Koppel Toolsmanager aan de lijst BegrotingsRegels  
            m_ToolbarsManager.SetContextMenuUltra(m_BucBeheerMtsBgrRegels, CMNU_BEHEER);
            //Mantis 5128
            m_ToolbarsManager.Tools[CMNU_OMSCHRIJVING].SharedProps.Enabled = !alleenLezen;
            // CMNU_GA_NAAR stays enabled in read-only mode; only the three editing items follow
            // alleenLezen.
            m_ToolbarsManager.Tools[CMNU_KOPPELING_VERBREKEN].SharedProps.Enabled = !alleenLezen;
            m_ToolbarsManager.Tools[CMNU_KOPPELING_HERSTELLEN].SharedProps.Enabled = !alleenLezen;
        }

        /// <summary>
        /// ToolbarsManager_ToolClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Each key calls the matching handler of the lower list with a new EventArgs; the
            // popup key CMNU_BEHEER and any other key do nothing.
            if (e.Tool.Key != null)
            {
                switch (e.Tool.Key)
                {
                    case CMNU_GA_NAAR:
                        m_BucBeheerMtsBgrRegels.CmGaNaar_Click(sender, new EventArgs());
                        break;
                    case CMNU_OMSCHRIJVING:
                        m_BucBeheerMtsBgrRegels.CmOmsNaarMts_Click(sender, new EventArgs());
                        break;
                    case CMNU_KOPPELING_VERBREKEN:
                        m_BucBeheerMtsBgrRegels.CmKoppelingVerbreken_Click(sender, new EventArgs());
                        break;
                    case CMNU_KOPPELING_HERSTELLEN:
                        m_BucBeheerMtsBgrRegels.CmKoppelingHerstellen_Click(sender, new EventArgs());
                        break;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// buttonTool1-4 are instances inside the Beheer popup, with buttonTool2 starting a new
        /// group. buttonTool5-8 are root tools with the same keys that carry the captions and
        /// images, and they read their resources under the buttonTool1-4 names. The four dock areas
        /// are bound to m_ToolbarsManager, and ToolClick is wired to ToolbarsManager_ToolClick.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Beheer");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Ga naar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Omschrijving");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Verbreken");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Herstellen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Ga naar");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Omschrijving");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Verbreken");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Herstellen");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BTucBeheerMtsBgrRgl));
            this.m_ToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._BucTitel_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BucTitel_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BucTitel_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BucTitel_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.m_ToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // m_ToolbarsManager
            // 
            this.m_ToolbarsManager.DesignerFlags = 1;
            this.m_ToolbarsManager.DockWithinContainer = this;
            this.m_ToolbarsManager.ShowFullMenusDelay = 500;
            popupMenuTool1.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(popupMenuTool1.SharedPropsInternal, "popupMenuTool1.SharedPropsInternal");
            buttonTool2.InstanceProps.IsFirstInGroup = true;
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4});
            appearance1.Image = global::TalviNix.UI.Properties.Resources.ga_naar_32x32;
            appearance1.ForceApplyResources = "FontData|";
            resources.ApplyResources(appearance1, "appearance1");
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            buttonTool5.SharedPropsInternal.AppearancesLarge.Appearance = appearance1;
            appearance2.Image = global::TalviNix.UI.Properties.Resources.ga_naar_16x16;
            appearance2.ForceApplyResources = "FontData|";
            resources.ApplyResources(appearance2, "appearance2");
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            buttonTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            buttonTool5.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool5.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
            buttonTool6.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool6.SharedPropsInternal, "buttonTool2.SharedPropsInternal");
            buttonTool7.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool7.SharedPropsInternal, "buttonTool3.SharedPropsInternal");
            buttonTool8.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool8.SharedPropsInternal, "buttonTool4.SharedPropsInternal");
            this.m_ToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            buttonTool5,
            buttonTool6,
            buttonTool7,
            buttonTool8});
            this.m_ToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ToolbarsManager_ToolClick);
            // 
            // _BucTitel_Toolbars_Dock_Area_Left
            // 
            this._BucTitel_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BucTitel_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._BucTitel_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._BucTitel_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._BucTitel_Toolbars_Dock_Area_Left, "_BucTitel_Toolbars_Dock_Area_Left");
            this._BucTitel_Toolbars_Dock_Area_Left.Name = "_BucTitel_Toolbars_Dock_Area_Left";
            this._BucTitel_Toolbars_Dock_Area_Left.ToolbarsManager = this.m_ToolbarsManager;
            // 
            // _BucTitel_Toolbars_Dock_Area_Right
            // 
            this._BucTitel_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BucTitel_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._BucTitel_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._BucTitel_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._BucTitel_Toolbars_Dock_Area_Right, "_BucTitel_Toolbars_Dock_Area_Right");
            this._BucTitel_Toolbars_Dock_Area_Right.Name = "_BucTitel_Toolbars_Dock_Area_Right";
            this._BucTitel_Toolbars_Dock_Area_Right.ToolbarsManager = this.m_ToolbarsManager;
            // 
            // _BucTitel_Toolbars_Dock_Area_Top
            // 
            this._BucTitel_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BucTitel_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._BucTitel_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._BucTitel_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._BucTitel_Toolbars_Dock_Area_Top, "_BucTitel_Toolbars_Dock_Area_Top");
            this._BucTitel_Toolbars_Dock_Area_Top.Name = "_BucTitel_Toolbars_Dock_Area_Top";
            this._BucTitel_Toolbars_Dock_Area_Top.ToolbarsManager = this.m_ToolbarsManager;
            // 
            // _BucTitel_Toolbars_Dock_Area_Bottom
            // 
            this._BucTitel_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BucTitel_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._BucTitel_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._BucTitel_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._BucTitel_Toolbars_Dock_Area_Bottom, "_BucTitel_Toolbars_Dock_Area_Bottom");
            this._BucTitel_Toolbars_Dock_Area_Bottom.Name = "_BucTitel_Toolbars_Dock_Area_Bottom";
            this._BucTitel_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.m_ToolbarsManager;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._BucTitel_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._BucTitel_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._BucTitel_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._BucTitel_Toolbars_Dock_Area_Top);
            this.Name = "BTucBeheerMtsBgrRgl";
            ((System.ComponentModel.ISupportInitialize)(this.m_ToolbarsManager)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
