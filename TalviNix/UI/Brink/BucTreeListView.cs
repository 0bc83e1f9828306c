/*
 * Shows a folder tree beside a list of estimate or project files, and lets the user browse, sort,
 * search, drag and open those files. A Controlweergave value passed to a constructor sets the
 * control's Name, title, tree tooltips and list columns, and decides whether the tree pane and the
 * search bar show; the default constructor skips all of this setup. Rows come from an
 * IDirectoryLijst, and each list item's Tag holds its index into that list, or -1 for the leading
 * standard-file row. The icon, tooltip, sort, drag and open code all use that Tag to reach back
 * into the list. Column widths are restored from and saved to a per-Name user setting, and opening
 * a file is reported to the owner through the DubbelKlik event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TalviNix.BL.Brink;
using TalviNix.Configuratie;
using TalviNix.Configuratie.Extensions;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Data.Interfaces;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Programma;
using LanraVan;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolTip;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Brink
{
    /// <summary>
    /// Derived classes override the virtual title, column, open and edit hooks. The search code
    /// casts this instance to BucBeheerBestanden, so search works only when the running instance is
    /// of that type; any other type raises an InvalidCastException.
    /// </summary>
    public class BucTreeListView : BUserControl
    {
        /// <summary>
        /// Set only by the two parameterised constructors. The default constructor leaves it at
        /// Geen, which falls to the default branch in every switch below.
        /// </summary>
        readonly Controlweergave _ControlWeergave;
        /// <summary>
        /// True only while InitialiserenTucTreeListView builds the control. LeesKolomBreedtes and
        /// SchrijfKolomBreedtes return at once while it is set, so widths set during setup are
        /// neither replaced by saved ones nor written back.
        /// </summary>
        private bool m_BezigMetInitialiseren;
        /// <summary>
        /// Source of every row, and list item Tags index into it. It may be null until
        /// TonenBestanden or _BestandenLijst supplies it; in that case TonenBestanden shows only
        /// the standard row.
        /// </summary>
        protected IDirectoryLijst m_DirectoryLijst;

        /// <summary>
        /// Created in InitialiserenListView and attached as SortComparer to the Datum, Bedrag and
        /// Uren columns, but only when those columns are in m_Kolommen.
        /// </summary>
        ListviewDatumComparer m_ListviewDatumComparer;
        ListviewGetalComparer m_ListviewBedragComparer;
        ListviewGetalComparer m_ListviewUrenComparer;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlTreeListView;
        private System.Windows.Forms.SplitContainer scTreeListView;
        private System.Windows.Forms.Button btnTile;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnDetail;
        private UltraListView ulvBestanden;
        private System.Windows.Forms.Label lblTitel;
        public System.Windows.Forms.ImageList il16x;
        /// <summary>
        /// Folder tree in the left splitter pane. The map and reset toolbar buttons forward to its
        /// actions, and OnResize sizes it to fill its panel.
        /// </summary>
        public BucDirTree m_TreeDir;
        private System.Windows.Forms.Panel pnlStructuur;
        private System.Windows.Forms.Panel pnlStructuurButtons;
        private System.Windows.Forms.Label lblStructuur;
        private System.Windows.Forms.Button btnList;
        public System.Windows.Forms.ImageList il48x;
        private UltraTextEditor txtZoek;
        private UltraButton btnZoek;
        private UltraRadioButton urbZoekInElementomschrijving;
        private UltraRadioButton urbZoekInBegrotingnaam;
        private System.Windows.Forms.Panel pnlStructuurListView;
        private System.Windows.Forms.ToolStrip tsStructuurButton;
        private System.Windows.Forms.ToolStripButton tsbMap;
        private System.Windows.Forms.ToolStripButton tsbRest;
        /// <summary>
        /// Serves both the view-mode button tooltips and the per-item tooltips raised from
        /// UlvBestanden_MouseEnterElement. Its delays are set in InitialiserenTucTreeListView.
        /// </summary>
        internal UltraToolTipManager ListViewToolTipManager;

        /// <summary>
        /// Chooses which kind of file collection the control presents. Each member drives the
        /// control's name, title, search bar, tree pane and starting view below.
        /// </summary>
        public enum Controlweergave : int
        {
            Geen,
            Basis,
            BasisNieuw,
            Begroting,
            Referentie,
            Reserve,
            Project,
            Kopvoet,
            Codelijst
        }

        /// <summary>
        /// Column kinds. A member's ToString becomes the main column's key, while subitem columns
        /// are keyed by their localized header text.
        /// </summary>
        public enum EKolom : int
        {
            Naam,
            Status,
            Omschrijving,
            Datum,
            Code,
            Type,
            Bedrag,
            Uren
        }

      /// <summary>
      /// These services are resolved from the IoC container once per instance, when the field
      /// initialisers run before any constructor body.
      /// </summary>
      protected readonly IBrinkDatabaseFactoryProvider _brinkDatabaseFactoryProvider = DependencyConfiguration.IoC.Resolve<IBrinkDatabaseFactoryProvider>();
      protected readonly IServerMap _serverMap = DependencyConfiguration.IoC.Resolve<IServerMap>();
      protected readonly IFileUtilities _fileUtilities = DependencyConfiguration.IoC.Resolve<IFileUtilities>();
      protected readonly ILanraVan _lanraVan = DependencyConfiguration.IoC.Resolve<ILanraVan>();
      protected readonly ILogger<BucTreeListView> _logger = DependencyConfiguration.IoC.ResolveLogger<BucTreeListView>();
      private readonly IClipboardManager _clipboardManager = DependencyConfiguration.IoC.Resolve<IClipboardManager>();

        /// <summary>
        /// Default column set, used by the default and IDirectoryLijst constructors. The EKolom[]
        /// constructor replaces it before the list view is built from it.
        /// </summary>
        protected EKolom[] m_Kolommen = { EKolom.Naam, EKolom.Omschrijving, EKolom.Datum };
        /// <summary>
        /// Key of the Status subitem column once InitialiserenListView adds it; it stays empty
        /// otherwise. GetTooltipText compares against it to decide whether a hovered cell gets a
        /// status tooltip.
        /// </summary>
        private string StatusColumnKey = "";

        /// <summary>
        /// Normal and archive icons, each in a small and a large size. GetListviewitemImage picks
        /// one of the four by file extension and by whether the view needs large images.
        /// </summary>
        private readonly System.Drawing.Bitmap KleinBestandsicoon = UI.Properties.Resources.Nieuw_bestand_16x16;
        private readonly System.Drawing.Bitmap GrootBestandsicoon = UI.Properties.Resources.Calculeren_voor_Bouw_en_Installatie_64x64;
        private readonly System.Drawing.Bitmap ArchiefBestandsicoonKlein = UI.Properties.Resources.Archiefkast_16x16;
        private readonly System.Drawing.Bitmap ArchiefBestandsicoonGroot = UI.Properties.Resources.Archiefkast_32x32;

        /// <summary>
        /// Builds only the child controls. No naming, columns, title, search layout or width
        /// restore happen, so a control made this way has no Controlweergave setup.
        /// </summary>
        public BucTreeListView()
        {
            this.AutoScaleMode = AutoScaleMode.Font;

            InitializeComponent();
        }

        /// <summary>
        /// The given columns replace m_Kolommen before InitialiserenTucTreeListView builds the list
        /// view from them. No directory list is set yet.
        /// </summary>
        public BucTreeListView(Controlweergave controlweergave, EKolom[] kolommen)
        {
            this.AutoScaleMode = AutoScaleMode.Font;
            InitializeComponent();

            _ControlWeergave = controlweergave;
            m_Kolommen = kolommen;
            InitialiserenTucTreeListView();
        }

        /// <summary>
        /// Stores the list but does not fill the view. Rows appear only after TonenBestanden is
        /// called.
        /// </summary>
        public BucTreeListView(IDirectoryLijst bestandenlijst, Controlweergave controlweergave)
        {
            this.AutoScaleMode = AutoScaleMode.Font;
            InitializeComponent();

            _ControlWeergave = controlweergave;
            m_DirectoryLijst = bestandenlijst;

            InitialiserenTucTreeListView();
        }

        /// <summary>
        /// Order matters here. InitialiserenNaam runs first because LeesKolomBreedtes looks up
        /// saved widths by Name. InitialiserenTitel runs before InitialiserenZoek because
        /// ZetZoekControls reads lblTitel.Width to place the search box.
        /// </summary>
        private void InitialiserenTucTreeListView()
        {
            m_BezigMetInitialiseren = true;
            InitialiserenNaam();
            InitialiserenTree();
            InitialiserenListView();
            InitialiserenTitel();
            InitialiserenZoek();
            // The flag is cleared before LeesKolomBreedtes, which would otherwise return without
            // applying the saved widths.
            m_BezigMetInitialiseren = false;
            LeesKolomBreedtes();
            // Values are in milliseconds: tooltips appear after one second and close after 3.5
            // seconds.
            ListViewToolTipManager.InitialDelay = 1000;
            ListViewToolTipManager.AutoPopDelay = 3500;
        }

        /// <summary>
        /// OVERRIDE MET AL DI PROJECKT MESUUR WILT HEBBE WAT INSTELLING HIER BETREFT WEI DI MESUUR NET BEKEND IS.
        /// </summary>
        protected virtual string GeefProjectTitel()
        {
            // InitialiserenTitel uses this only for the Project view; a derived class can return
            // its own text.
            return ProjectResources.BRA0159919113;
        }
        /// <summary>
        /// OVERRIDE MET AL DI PROJECKT MESUUR WILT HEBBE WAT INSTELLING HIER BETREFT WEI DI MESUUR NET BEKEND IS.
        /// </summary>
        protected virtual string GeefReferentieTitel()
        {
            // InitialiserenTitel uses this only for the Referentie view.
            return ProjectResources.BRA015991912;
        }
        protected virtual string GeefBasisTitel() {
            // Shared by the Basis and BasisNieuw views.
            return ProjectResources.BRA015991913;
        }
        /// <summary>
        /// Sets a 16-pixel regular font in the label's current family, then the title text for the
        /// view. Begroting, Kopvoet, Reserve and Codelijst use fixed resources, Basis, Referentie
        /// and Project go through the virtual title methods, and any other view gets the default
        /// text.
        /// </summary>
        private void InitialiserenTitel()
        {
            FontFamily fontFamily = new(name: lblTitel.Font.FontFamily.Name);
            lblTitel.Font = new(family: fontFamily, emSize: 16.0f, style: FontStyle.Regular, unit: GraphicsUnit.Pixel);

            switch (_ControlWeergave)
            {
                case Controlweergave.Basis:
                case Controlweergave.BasisNieuw:
                    lblTitel.Text = GeefBasisTitel();
                    break;
                case Controlweergave.Begroting:
                    lblTitel.Text = ProjectResources.BRA015991914;
                    break;
                case Controlweergave.Referentie:
                    lblTitel.Text = GeefReferentieTitel();
                    break;
                case Controlweergave.Project:
                    lblTitel.Text = GeefProjectTitel();
                    break;
                case Controlweergave.Kopvoet:
                    lblTitel.Text = ProjectResources.BRA015991915;
                    break;
                case Controlweergave.Reserve:
                    lblTitel.Text = ProjectResources.BRA015991916;
                    break;
                case Controlweergave.Codelijst:
                    lblTitel.Text = ProjectResources.BRA015991917;
                    break;
                default:
                    lblTitel.Text = ProjectResources.BRA015991918;
                    break;
            }
        }

        /// <summary>
        /// Turns the search box and button on and re-places them whenever the splitter moves.
        /// ZetZoekControls may hide them again at once for views without search.
        /// </summary>
        private void InitialiserenZoek()
        {
            txtZoek.Visible = txtZoek.Enabled = true;
            btnZoek.Visible = btnZoek.Enabled = true;

            scTreeListView.SplitterMoved += new(ScTreeListView_SplitterMoved);

            ZetZoekControls();
        }

        private void ScTreeListView_SplitterMoved(object sender, SplitterEventArgs e)
        {
            ZetZoekControls();
        }

        /// <summary>
        /// Past de zoek controls aan de splitter distance aan.
        /// </summary>
        private void ZetZoekControls(int distance = -1)
        {
            // Only Basis, Begroting, Referentie and Project get a search bar. BasisNieuw and the
            // other views hide it together with both radio buttons.
            switch (_ControlWeergave)
            {
                case Controlweergave.Basis:
                case Controlweergave.Begroting:
                case Controlweergave.Referentie:
                case Controlweergave.Project:
                    
                    // -1 means no distance was passed in, so the current splitter distance is
                    // used.
                    if (distance == -1)
                    {
                        //Bepal de distance tussen de tree opbouw en het label
                        distance = scTreeListView.SplitterDistance;
                    }

                    //Bepaal de plek van de textbox
                    distance = Math.Max(distance, lblTitel.Width + 28);

                    //Plaats de controls
                    txtZoek.Left = distance + 4;
                    // The box starts 4 pixels right of whichever is larger, the splitter distance
                    // or the title width plus 28. For a splitter at 150 and a 140-pixel title,
                    // distance becomes 168 and the box's left edge 172. The box copies the
                    // button's top and height so the two line up.
                    txtZoek.Top = btnZoek.Top;
                    txtZoek.Height = btnZoek.Height;

                    // The button and then the two radio buttons follow left to right, with gaps of
                    // 8, 8 and 4 pixels.
                    btnZoek.Left = txtZoek.Right + 8;

                    urbZoekInBegrotingnaam.Left = btnZoek.Right + 8;
                    // Placement runs for all four views, but the radio buttons show and enable
                    // only on a SQL Server database in the Begroting or Referentie view. Only the
                    // SQL Server search path reads their choice.
                    urbZoekInElementomschrijving.Left = urbZoekInBegrotingnaam.Right + 4;

                    //Subweergaven met databases
                    urbZoekInBegrotingnaam.Visible = urbZoekInElementomschrijving.Visible =
                        urbZoekInBegrotingnaam.Enabled = 
                            urbZoekInElementomschrijving.Enabled =
                                ConfiguratieHelper.IsSqlServerDatabase
                                && (_ControlWeergave == Controlweergave.Begroting || _ControlWeergave == Controlweergave.Referentie);

                    break;
                default:
                    // Views outside the four above get neither a search box nor search options.
                    btnZoek.Visible = btnZoek.Enabled = false;
                    txtZoek.Visible = txtZoek.Enabled = false;
                    urbZoekInBegrotingnaam.Enabled =
                        urbZoekInElementomschrijving.Enabled =
                            false;
                    urbZoekInBegrotingnaam.Visible = urbZoekInElementomschrijving.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Hook called by btnZoek_Click after the user picks a result and asks to open it. The base
        /// does nothing, so opening a search result depends on a derived class.
        /// </summary>
        protected virtual void OpenBestand(string zoekterm)
        {

        }

        /// <summary>
        /// Sets the tree header and the toolbar tooltips. The map button gets a tooltip only in the
        /// Begroting and Referentie views; the reset button gets one in every view.
        /// </summary>
        private void InitialiserenTree()
        {
            lblStructuur.Text = ProjectResources.BRA015991919;
            switch (_ControlWeergave)
            {
                case Controlweergave.Begroting:
                    tsbMap.ToolTipText = ProjectResources.BRA0159919191;
                    break;
                case Controlweergave.Referentie:
                    tsbMap.ToolTipText = ProjectResources.BRA01599191911;
                    break;
                case Controlweergave.Basis:
                    break;
                case Controlweergave.BasisNieuw:
                    break;
                default:
                    break;
            }
            tsbRest.ToolTipText = ProjectResources.BRA01599191912;
        }

        /// <summary>
        /// Returns text only for Project. InitialiserenListView adds the Naam column only when this
        /// returns text, so other views show names only in the main column.
        /// </summary>
        public virtual string GeefNaamKolomLabel()
        {
            if (_ControlWeergave == Controlweergave.Project)
                return ProjectResources.BRA01599191913;
            return "";
        }

        public virtual EKolom GeefMainColumnKey()
        {
            if (_ControlWeergave == Controlweergave.Project)
                return EKolom.Code;
            return EKolom.Naam;
        }

        private void InitialiserenListView()
        {
            // Starts in Details view, or Tile view for BasisNieuw, which replaces the Tile view
            // set by InitializeComponent.
            ulvBestanden.View = UltraListViewStyle.Details;
            if (_ControlWeergave == Controlweergave.BasisNieuw)
            {
                ulvBestanden.View = UltraListViewStyle.Tile;
            }
            ulvBestanden.ViewSettingsDetails.SubItemColumnsVisibleByDefault = true;
            ulvBestanden.ViewSettingsDetails.ImageList = il16x;
            ulvBestanden.ViewSettingsDetails.AllowColumnMoving = false;
            ulvBestanden.ViewSettingsTiles.SubItemsVisibleByDefault = true;
            ulvBestanden.ViewSettingsTiles.ItemSize = new Size(width: 300, height: 60);
            ulvBestanden.ViewSettingsTiles.ImageSize = new Size(width: 48, height: 48);
            ulvBestanden.ViewSettingsTiles.ImageList = il48x;
            ulvBestanden.ViewSettingsList.ColumnWidth = 400;
            ulvBestanden.ViewSettingsList.ImageSize = new(width: 16, height: 16);
            ulvBestanden.ViewSettingsList.ImageList = il16x;
            ulvBestanden.ItemSettings.SubItemsVisibleInToolTipByDefault = false;

            // The main column gets this key's localized name as its header and the enum name as
            // its key. It is 200 pixels wide and sorts ascending.
            EKolom mainColumnKey = GeefMainColumnKey();

            ulvBestanden.MainColumn.HeaderAppearance.TextHAlign = HAlign.Left;
            ulvBestanden.MainColumn.HeaderAppearance.BackColor = SystemColors.ControlLight;

            ulvBestanden.MainColumn.Text = GeefLocalizedKolomNaam(mainColumnKey);
            ulvBestanden.MainColumn.Key = mainColumnKey.ToString();
            ulvBestanden.MainColumn.Width = 200;
            ulvBestanden.MainColumn.Sorting = Sorting.Ascending;

            // The comparers hold a reference back to this control and read _BestandenLijst at
            // compare time, so they follow later list changes. The names passed in are the field
            // names read through IDirectoryLijst.Gegeven.
            m_ListviewDatumComparer = new ListviewDatumComparer(ucTreeListView: this);
            m_ListviewBedragComparer = new ListviewGetalComparer(ucTreeListView: this, kolomNaam: "Bedrag");
            m_ListviewUrenComparer = new ListviewGetalComparer(ucTreeListView: this, kolomNaam: "Uren");

            // Subitem columns are added in m_Kolommen order and each ToevoegenKolom call appends.
            // That order is therefore also the order of widths in the saved width string.
            foreach (EKolom kolom in m_Kolommen)
            {
                if (kolom == mainColumnKey)//Hoofdkolom wordt als eerste getoond.
                {
                    continue;
                }

                string headerTitle = GeefLocalizedKolomNaam(kolom);

                switch (kolom)
                {
                    case (EKolom.Naam):
                        // For Project the name column uses the override label instead of
                        // headerTitle. Outside Project this case adds no column.
                        if (GeefNaamKolomLabel().Length > 0)
                            ToevoegenKolom(GeefNaamKolomLabel(), 300);
                        break;
                    case (EKolom.Status):
                        // Status is narrow and left out of tile view. Its key is kept for the
                        // tooltip lookup.
                        UltraListViewSubItemColumn statusColumn = ToevoegenKolom(headerTitle, 45, align: HAlign.Left, visibleInTilesView: DefaultableBoolean.False);
                        StatusColumnKey = statusColumn.Key;
                        break;
                    case (EKolom.Omschrijving):
                        ToevoegenKolom(headerTitle, 400);
                        break;
                    case (EKolom.Datum):
                        ToevoegenKolom(headerTitle, 110).SortComparer = m_ListviewDatumComparer;
                        break;
                    case (EKolom.Type):
                        ToevoegenKolom(headerTitle, 90);
                        break;
                    case (EKolom.Code):
                        ToevoegenKolom(headerTitle, 90);
                        break;
                    case (EKolom.Bedrag):
                        // The numeric columns right-align, stay out of tile view, and sort by
                        // value through ListviewGetalComparer rather than by text.
                        ToevoegenKolom(headerTitle, 90, align: HAlign.Right, visibleInTilesView: DefaultableBoolean.False).SortComparer = m_ListviewBedragComparer;
                        break;
                    case (EKolom.Uren):
                        ToevoegenKolom(headerTitle, 90, align: HAlign.Right, visibleInTilesView: DefaultableBoolean.False).SortComparer = m_ListviewUrenComparer;
                        break;
                    default:
                        break;
                }
            }

            // The tree pane is hidden for Kopvoet, Reserve, BasisNieuw and Codelijst and shown for
            // the rest. Project leaves the pane as the layout already has it.
            switch (_ControlWeergave)
            {
                case Controlweergave.Kopvoet:
                case Controlweergave.Reserve:
                case Controlweergave.BasisNieuw:
                case Controlweergave.Codelijst:
                    TonenStructuur(aan: false);
                    break;
                case Controlweergave.Project:
                    break;
                default:
                    TonenStructuur(aan: true);
                    break;
            }
            ListViewToolTipManager.SetUltraToolTip(btnDetail, new UltraToolTipInfo() { ToolTipText = ProjectResources.BRDetail_weergave, });
            ListViewToolTipManager.SetUltraToolTip(btnList, new UltraToolTipInfo() { ToolTipText = ProjectResources.BRLijst_weergave, });
            ListViewToolTipManager.SetUltraToolTip(btnTile, new UltraToolTipInfo() { ToolTipText = ProjectResources.BRTegel_weergave, });

            // Built-in subitem tooltips are cancelled in UlvBestanden_ToolTipDisplaying, and
            // MouseEnterElement shows this control's own tooltips instead.
            ulvBestanden.ToolTipDisplaying += new ToolTipDisplayingEventHandler(UlvBestanden_ToolTipDisplaying);
            ulvBestanden.MouseEnterElement += new UIElementEventHandler(UlvBestanden_MouseEnterElement);
        }

        /// <summary>
        /// Toon eigen tooltips voor Items en SubItems. Het component ultralistview heeft een bug met persoonlijke tooltips gebruiken met behulp van SetUltraToolTip. 
        /// </summary>
        private void UlvBestanden_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            // Only text display elements can carry a tooltip. Entering any other element hides
            // whatever tooltip is showing.
            if (!(e.Element is EditorWithTextDisplayTextUIElement))
            {
                ListViewToolTipManager.HideToolTip();
                return;
            }

            string toolTipText = null;
            // Find the subitem or item using the element's rect
            Point point = new Point(e.Element.Rect.X, e.Element.Rect.Y);
            // The element's top-left corner is used to find what it belongs to: first a subitem
            // cell, then the item itself.
            UltraListViewSubItem foundSubItem = ulvBestanden.SubItemFromPoint(point);
            if (foundSubItem != null)
            {
                toolTipText = GetTooltipText(foundSubItem);
            }
            else
            {
                UltraListViewItem foundItem = ulvBestanden.ItemFromPoint(point);

                if (foundItem != null)
                {
                    toolTipText = GetTooltipText(foundItem);
                }
            }

            // No text means no tooltip for this element, so a tooltip left over from the previous
            // element is hidden.
            if (string.IsNullOrEmpty(toolTipText))
            {
                this.ListViewToolTipManager.HideToolTip();
                return;
            }

            var tooltipInfo = new UltraToolTipInfo { ToolTipText = toolTipText };
            // The tooltip is attached to the whole list view, so each new element replaces the
            // previous text.
            ListViewToolTipManager.SetUltraToolTip(ulvBestanden, tooltipInfo);

            ListViewToolTipManager.ShowToolTip(ulvBestanden);
        }

        /// <summary>
        /// Item-level tooltip. Only rows whose file has the .xtbf extension get a message; the
        /// standard row (Tag -1) and every other row get null.
        /// </summary>
        private string? GetTooltipText(UltraListViewItem item)
        {
            int index = (int)item.Tag;
            if (!IsBestandsformatObsolete(index))
                return null;
            return ProjectResources.BegrotingHeeftOudeXtbfFormat;
        }

        private string GetTooltipText(UltraListViewSubItem subItem)
        {
            // In tile view there are no columns to tell apart, so any subitem shows its item's
            // tooltip.
            if (_Weergave == UltraListViewStyle.Tile)
            {
                return GetTooltipText(subItem.Item);
            }
            else
            {
                // In list and details view only the Status cell has a tooltip.
                if (subItem.Column.Key != StatusColumnKey)
                {
                    return null;
                }
                int begrotingIndex = (int)subItem.Item.Tag;
                // Tag -1 for the standard row, or an index past the end of the list, has no
                // status.
                if (begrotingIndex < 0 || begrotingIndex >= m_DirectoryLijst.Aantal())
                {
                    return null;
                }
                EDLStatus bestandStatus = _BestandenLijst.Status(index: begrotingIndex);
                // Status is mapped to a message. Both in-use-by-others states share one text, and
                // any unlisted status shows nothing.
                return bestandStatus switch
                {
                    EDLStatus.BestandIsOpenMetEigenPc => ProjectResources.BegrotingZelfInGebruik,
                    EDLStatus.BestandIsOpenMetEigenPcAlsAndereGebruiker => ProjectResources.BegrotingInGebruikDoorAndereGebruiker,
                    EDLStatus.BestandIsOpenMetAndereAccounts => ProjectResources.BegrotingInGebruikDoorAndereGebruiker,
                    EDLStatus.NietGeautoriseerd => ProjectResources.NietGeautoriseerd,
                    _ => null,
                };
            }
        }

        /// <summary>
        /// De tooltips voor het ultralistview staan op false in de IDE. Dit gebeurd omdat het standaard tooltip component van het ultralistview niet werkt.
        /// SetUltraToolTip wordt wel gebruikt. Daarom moet een extra event gebruikt worden om te zorgen dat het standaard tooltip component niet actief was.
        /// </summary>
        private void UlvBestanden_ToolTipDisplaying(object sender, ToolTipDisplayingEventArgs e)
        {
            // Only subitem tooltips are cancelled here; item tooltips are left to the component.
            if (e.IsToolTipForSubItem)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Maps each EKolom to its header text. A value outside the eight members yields an empty
        /// string.
        /// </summary>
        private static string GeefLocalizedKolomNaam(EKolom kolom)
        {
            string naam = string.Empty;

            switch (kolom)
            {
                case EKolom.Naam:
                    naam = ProjectResources.BRA015991919111;
                    break;
                case EKolom.Status:
                    naam = ProjectResources.BRA015991919112;
                    break;
                case EKolom.Omschrijving:
                    naam = ProjectResources.BRB0353;
                    break;
                case EKolom.Datum:
                    naam = ProjectResources.BRB0459;
                    break;
                case EKolom.Type:
                    naam = ProjectResources.BRA015991919113;
                    break;
                case EKolom.Code:
                    naam = ProjectResources.BRA015991919114;
                    break;
                case EKolom.Bedrag:
                    naam = ProjectResources.BRA015991919115;
                    break;
                case EKolom.Uren:
                    naam = ProjectResources.BRA01599191918;
                    break;
            }

            return naam;
        }

        /// <summary>
        /// Name doubles as the settings key under which column widths are saved, so each view keeps
        /// its own widths. It replaces the generic name set by InitializeComponent.
        /// </summary>
        private void InitialiserenNaam()
        {
            switch (_ControlWeergave)
            {
                case Controlweergave.Basis:
                    Name = "BucBeheerBasis";
                    break;
                case Controlweergave.BasisNieuw:
                    Name = "BucBeheerBasisNieuw";
                    break;
                case Controlweergave.Begroting:
                    Name = "BucBeheerBegrotingen";
                    break;
                case Controlweergave.Referentie:
                    Name = "BucBeheerReferenties";
                    break;
                case Controlweergave.Project:
                    Name = "BucBeheerProjecten";
                    break;
                case Controlweergave.Codelijst:
                    Name = "BucBeheerCodelijsten";
                    break;
                case Controlweergave.Kopvoet:
                    Name = "BucBeheerKopvoet";
                    break;
                case Controlweergave.Reserve:
                    Name = "BucBeheerReserve";
                    break;
                default:
                    Name = "BucTreeListView";
                    break;
            }
        }

        /// <summary>
        /// The key is used as both the column key and the header text, so a column's key equals its
        /// visible header. The column is returned so callers can set a SortComparer or read the
        /// key.
        /// </summary>
        public UltraListViewSubItemColumn ToevoegenKolom(string key, int breed, HAlign align = HAlign.Default, DefaultableBoolean visibleInTilesView = DefaultableBoolean.True)
        {
            UltraListViewSubItemColumn column = new () { Key = key, Text = key, Width = breed };
            column.HeaderAppearance.TextHAlign = align;
            column.HeaderAppearance.BackColor = System.Drawing.SystemColors.ControlLight;
            column.VisibleInTilesView = visibleInTilesView;

            ulvBestanden.SubItemColumns.Add(column);
            return column;
        }

        /// <summary>
        /// Matches item text ignoring case. The loop does not stop at a hit, so the last matching
        /// item wins. Without a match the first item is selected (the standard row when rows came
        /// from TonenBestanden); with an empty list nothing happens. Existing selections are not
        /// cleared here; ToonBestand clears them first.
        /// </summary>
        public void SelecteerItem(string naam)
        {
            int index = -1;
            foreach (UltraListViewItem item in ulvBestanden.Items)
            {
                if (String.Compare(strA: item.Text, strB: naam, ignoreCase: true) == 0)
                {
                    index = item.Index;
                }
            }
            if (index == -1 && ulvBestanden.Items.Count > 0)
                index = 0;
            if (index != -1)
            {
                ulvBestanden.SelectedItems.Add(ulvBestanden.Items[index]);
                ulvBestanden.Items[index].Activate();
                // Focus moves to the list so the activated item is the keyboard target.
                ulvBestanden.Select();
            }
        }

        /// <summary>
        /// Replaces the source list and rebuilds all rows from it.
        /// </summary>
        public void TonenBestanden(IDirectoryLijst bestandenlijst)
        {
            m_DirectoryLijst = bestandenlijst;
            TonenBestanden();
        }

        private void TonenBestanden()
        {
            // Rows are rebuilt from scratch. With no list, only the standard row is added.
            ulvBestanden.Items.Clear();
            int aantal = m_DirectoryLijst != null ? m_DirectoryLijst.Aantal() : 0;
            // Subitem texts are passed by position: description, date, type.
            string[] tekst =
            {
                ProjectResources.BRB08131, //nog niet opgeslagen bestand
                "01/01/2016 00:00",
                ProjectResources.BRB08132
            };

            // The standard row comes first with Tag -1, which every other handler treats as not
            // being a file in the list.
            UltraListViewItem item = new (ProjectResources.BRB08130, tekst)//standaardbestand
            {
                Appearance = { Image = GrootBestandsicoon, TextHAlign = HAlign.Left }, Tag = -1
            };
            ulvBestanden.Items.Add(item);

            // Each file row's Tag is its index i in the directory list. The list must therefore
            // not change without a rebuild, or Tags would resolve to other entries.
            for (int i = 0; i < aantal; i++)
            {
                tekst[0] = m_DirectoryLijst.Oms(i); //omschrijving
                tekst[1] = m_DirectoryLijst.DatumToonbaar(i); //datum
                tekst[2] = m_DirectoryLijst.Gegeven("Type", i); //Type
                string bestandsnaam = m_DirectoryLijst.Naam(i);
                // Every row starts with the large normal icon. TonenWeergave later picks icons per
                // view and per file format.
                item = new UltraListViewItem(bestandsnaam, tekst) { Appearance = { Image = GrootBestandsicoon, TextHAlign = HAlign.Left }, Tag = i };
                ulvBestanden.Items.Add(item);
            }
        }

        /// <summary>
        /// Collapsing Panel1 gives the whole width to the file list. The collapse flag and
        /// visibility are always set together.
        /// </summary>
        public void TonenStructuur(bool aan)
        {
            if (aan)
            {
                scTreeListView.Panel1Collapsed = false;
                scTreeListView.Panel1.Show();
            }
            else
            {
                scTreeListView.Panel1Collapsed = true;
                scTreeListView.Panel1.Hide();
            }
        }

        /// <summary>
        /// The active view button gets a 1-pixel border and the others none. Afterwards every row's
        /// icon is recomputed, with large icons only for Tile. An unknown style returns before
        /// changing anything.
        /// </summary>
        private void TonenWeergave(UltraListViewStyle weergave)
        {
            bool tile = false;
            switch (weergave)
            {
                case UltraListViewStyle.List:
                    ulvBestanden.View = UltraListViewStyle.List;
                    btnTile.FlatAppearance.BorderSize = 0;
                    btnDetail.FlatAppearance.BorderSize = 0;
                    btnList.FlatAppearance.BorderSize = 1;
                    break;
                case UltraListViewStyle.Tile:
                    ulvBestanden.View = UltraListViewStyle.Tile;
                    btnTile.FlatAppearance.BorderSize = 1;
                    btnDetail.FlatAppearance.BorderSize = 0;
                    btnList.FlatAppearance.BorderSize = 0;
                    tile = true;
                    break;
                case UltraListViewStyle.Details:
                    ulvBestanden.View = UltraListViewStyle.Details;
                    btnTile.FlatAppearance.BorderSize = 0;
                    btnDetail.FlatAppearance.BorderSize = 1;
                    btnList.FlatAppearance.BorderSize = 0;
                    break;
                default:
                    return;
            }

            foreach (UltraListViewItem item in ulvBestanden.Items)
            {
                item.Appearance.Image = GetListviewitemImage(index: item.Tag, bigImage: tile);
            }
        }

        /// <summary>
        /// A Tag that is not an int gives no image. For example, Tag 3 whose file ends in .XTBF
        /// yields the archive icon: 32 pixels when bigImage is set, 16 otherwise. The standard row
        /// (-1) always yields the normal icon.
        /// </summary>
        protected System.Drawing.Image GetListviewitemImage(object index, bool bigImage)
        {
            int bestandIndex;
            if (index is int typedIndex)
            {
                bestandIndex = typedIndex;
            }
            else
            {
                return null;
            }
            if (IsBestandsformatObsolete(bestandIndex))
            {
                if (!bigImage)
                    return ArchiefBestandsicoonKlein;
                else
                    return ArchiefBestandsicoonGroot;
            }
            else
            {
                if (!bigImage)
                    return KleinBestandsicoon;
                else
                    return GrootBestandsicoon;
            }
        }

        /// <summary>
        /// A file counts as old format when its location has the .xtbf extension, compared without
        /// regard to case. Indexes outside the list, including -1, and empty locations count as not
        /// old.
        /// </summary>
        private bool IsBestandsformatObsolete(int bestandIndex)
        {
            if (bestandIndex < 0 || bestandIndex >= m_DirectoryLijst.Aantal())
                return false;

            string path = m_DirectoryLijst.Locatie(pIndex: bestandIndex);
            if (string.IsNullOrEmpty(path))
                return false;

            return string.Compare(Path.GetExtension(path), ".xtbf", true) == 0;
        }

        #region LeesKolomBreedtes
        /// <summary>
        /// The saved value is a comma list: first the main column width, then each subitem column
        /// in order. For example, 200,300,110 with two subitem columns sets the main column to 200
        /// and the subitem columns to 300 and 110. Extra entries are ignored, and an unparsable
        /// entry leaves that width unchanged.
        /// </summary>
        private void LeesKolomBreedtes()
        {
            try
            {
                if (m_BezigMetInitialiseren) { return; }
                var configurationValue = _lanraVan.Dialog.Lijsten.Values.FirstOrDefault(cv => cv.Name == Name)?.Value;
                if (string.IsNullOrEmpty(configurationValue))
                {
                    return;
                }
                string[] strings = configurationValue.Split(new char[] { ',' });
                if (strings.Length == 0)
                {
                    return;
                }
                // At most one entry per column, counting the main column, so a longer stored list
                // cannot index past SubItemColumns.
                int numberOfIterations = Math.Min(strings.Length, _ListView.SubItemColumns.Count + 1);
                int w = 0;
                for (int i = 0; i < numberOfIterations; i++)
                {
                    if (i == 0)
                    {
                        if (Int32.TryParse(s: strings[i], result: out w))
                        {
                            _ListView.MainColumn.Width = w;
                        }
                    }
                    else
                    {
                        if (Int32.TryParse(s: strings[i], result: out w))
                        {
                            _ListView.SubItemColumns[i - 1].Width = w;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading is logged and swallowed, so a bad setting does not
                // stop the control from showing.
                _logger.LogExceptionWithMessage(ex);
            }
        }
        #endregion

        /// <summary>
        /// Writes the format LeesKolomBreedtes reads, main width first, under this control's Name
        /// with "User" as the last argument. For example, a main width of 200 and columns of 300
        /// and 110 give 200,300,110. It runs on every column resize.
        /// </summary>
        private void SchrijfKolomBreedtes()
        {
            try
            {
                if (m_BezigMetInitialiseren) { return; }
                var sb = new System.Text.StringBuilder();

                sb.Append(_ListView.MainColumn.Width + ",");
                for (int n = 0; n < _ListView.SubItemColumns.Count; n++)
                {
                    // The comma after the main width is appended above, so only the later subitems
                    // are prefixed with one.
                    sb.Append($"{(n > 0 ? "," : string.Empty)}{_ListView.SubItemColumns[n].Width}");
                }
                _lanraVan.Dialog.Lijsten.AddOrUpdate(this.Name, value: sb.ToString(), "User");
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
            }
        }

        protected override void OnResize(EventArgs e)
        {   //door de schaling wordt deze event te vroeg getriggerd
            // The null check skips resizes that arrive before the child panels exist. Panels in
            // the tree pane follow the splitter distance minus 2, and the tree fills the panel
            // below the button strip.
            if (pnlStructuur != null)
            {
                pnlStructuur.Size = new Size(width: scTreeListView.SplitterDistance - 2, height: scTreeListView.Panel1.Height);
                pnlStructuurButtons.Size = new Size(width: scTreeListView.SplitterDistance - 2, height: pnlStructuurButtons.Height);
                pnlStructuurListView.Size = new Size(width: scTreeListView.SplitterDistance - 2, height: scTreeListView.Panel1.Height - pnlStructuurButtons.Height);
                m_TreeDir.Size = new Size(width: pnlStructuurListView.Width, height: pnlStructuurListView.Size.Height);
            }
            base.OnResize(e);
        }

        /// <summary>
        /// Overridden to scale all controls to the current DPI setting.
        /// WARNING: DO NOT RENAME THIS METHOD -- If you change the signature, the Visual Studio designer will no longer be able to open designs that use it.
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            // Null while the child controls are not yet created; in that case only base scaling
            // runs.
            if (pnlStructuurButtons != null)
            {
                // Only a real scale factor changes anything. The strip's current height is divided
                // by the height factor: 50 pixels at factor 1.5 gives 33, and the tree panel takes
                // the rest of Panel1 below it.
                if (factor.Width != 1 || factor.Height != 1)
                {
                    // A zero-height tree pane returns at once and skips base.ScaleControl as well.
                    if (scTreeListView.Panel1.Height == 0)
                    {
                        return;
                    }
                    int proportionalPanelTreeHeight = (int)(pnlStructuurButtons.Height / factor.Height);
                    pnlStructuurListView.Height = scTreeListView.Panel1.Height - proportionalPanelTreeHeight;
                    pnlStructuurButtons.Height = proportionalPanelTreeHeight;
                    pnlStructuurListView.Location = new Point(x: 0, y: proportionalPanelTreeHeight);
                    // When scaling up, the toolbar is placed from the strip's right edge, using
                    // its width divided by the width factor. Its top is 4 pixels times the height
                    // factor.
                    int toolStripProportionalPositionX = tsStructuurButton.Location.X;
                    if (factor.Width > 1)
                    {
                        toolStripProportionalPositionX = pnlStructuurButtons.Width - (int)(tsStructuurButton.Width / factor.Width);
                    }
                    int toolStripProportionalPositionY = 4;
                    // Anchoring is cleared while the location is set, then restored to top-right,
                    // so the toolbar keeps to the right edge on later resizes.
                    tsStructuurButton.Anchor = AnchorStyles.None;
                    tsStructuurButton.Location = new Point(x: toolStripProportionalPositionX, y: (int)(toolStripProportionalPositionY * factor.Height));
                    tsStructuurButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                }
            }
            base.ScaleControl(factor, specified);
        }

        private void btnTile_Click(object sender, EventArgs e)
        {
            // Each view button switches the list's view style through TonenWeergave, which also
            // updates the button borders and icons.
            TonenWeergave(UltraListViewStyle.Tile);
        }

        private void btnList_Click(object sender, EventArgs e)
        {
            TonenWeergave(UltraListViewStyle.List);
        }

        private void btnDetail_Click(object sender, EventArgs e)
        {
            TonenWeergave(UltraListViewStyle.Details);
        }

        private void btnMap_Click(object sender, EventArgs e)
        {
            // The two toolbar buttons forward to the tree's CmBegrotingsmap_Click and
            // CmStandaardmap_Click actions.
            m_TreeDir.CmBegrotingsmap_Click();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            m_TreeDir.CmStandaardmap_Click();
        }

        /// <summary>
        /// Opens the first selected row, which is not necessarily the clicked one. A real file
        /// sends its location with standaardSjabloon false; the standard row (Tag -1) sends a fixed
        /// resource name with standaardSjabloon true.
        /// </summary>
        private void ulvBestanden_ItemDoubleClick(object sender, ItemDoubleClickEventArgs e)
        {
            int begrotingIndex = (int)(ulvBestanden.SelectedItems[0].Tag);
            OpenenEventArgs openenEventArgs = begrotingIndex > -1 ? new OpenenEventArgs(bestandsnaam: _BestandenLijst.Locatie(begrotingIndex), standaardSjabloon: false) : new OpenenEventArgs(bestandsnaam: ProjectResources.BRB081310, standaardSjabloon: true);
            DubbelKlik?.Invoke(this, openenEventArgs);
        }


        /// <summary>
        /// De locatie van de geselecteerde begroting; null zonder selectie of op de standaardregel.
        /// </summary>
        public string _GeselecteerdeBegroting
        {
            get
            {
                if (ulvBestanden.SelectedItems.Count == 0)
                {
                    return null;
                }

                // Tag -1 marks the standard row, which has no location.
                int begrotingIndex = (int)ulvBestanden.SelectedItems[0].Tag;
                return begrotingIndex > -1 ? _BestandenLijst.Locatie(begrotingIndex) : null;
            }
        }

        /// <summary>
        /// Returns the first selected item, so callers must make sure an item is selected.
        /// </summary>
        public UltraListViewItem _GeselecteerdItem
        {
            get
            {
                return ulvBestanden.SelectedItems[0];
            }
        }

        /// <summary>
        /// Deze methode wordt overschreven. Het is om toegestane DragDrop acties te definiëren.
        /// </summary>
        public virtual void ListViewDragDrop(DragEventArgs e)
        { }

        /// <summary>
        /// Only Extended selection allows several selected items, so in other modes nothing
        /// changes. BeginUpdate and EndUpdate bundle the additions into one repaint.
        /// </summary>
        public virtual void SelecteerAlles()
        {
            if (ulvBestanden.ItemSettings.SelectionType == SelectionType.Extended)
            {
                ulvBestanden.BeginUpdate();
                foreach (UltraListViewItem item in ulvBestanden.Items)
                {
                    ulvBestanden.SelectedItems.Add(item);
                }
                ulvBestanden.EndUpdate();
            }
        }


        /// <summary>
        /// Shows an exclamation box owned by this control, with the application name as caption.
        /// The overload below takes its own caption.
        /// </summary>
        protected void ToonMeldingStr(string msg)
        {
            MessageBox.Show(owner: this, text: msg, caption: _lanraVan.GeefApplicatieNaam(), buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Exclamation);
        }

        protected void ToonMeldingStr(string msg, string titel)
        {
            MessageBox.Show(this, msg, titel, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Hook forwarded from ItemExitingEditMode; the base does nothing. InitializeComponent
        /// turns editing off (AllowEdit False), so this fires only where a derived class turns
        /// editing on.
        /// </summary>
        protected virtual void ListViewItemWordtGewijzigd(object sender, ItemExitingEditModeEventArgs e)
        {

        }

        private void ulvBestanden_ItemExitingEditMode(object sender, ItemExitingEditModeEventArgs e)
        {
            ListViewItemWordtGewijzigd(sender: sender, e: e);
        }

        /// <summary>
        /// Hook forwarded from ItemExitedEditMode, after the edit has ended; the base does nothing.
        /// </summary>
        protected virtual void ListViewItemIsGewijzigd(object sender, ItemExitedEditModeEventArgs e)
        {

        }

        private void ulvBestanden_ItemExitedEditMode(object sender, ItemExitedEditModeEventArgs e)
        {
            ListViewItemIsGewijzigd(sender: sender, e: e);
        }

        private void ulvBestanden_ColumnResized(object sender, ColumnResizedEventArgs e)
        {
            // Each resize saves all widths at once, not only the resized column.
            SchrijfKolomBreedtes();
        }

        /// <summary>
        /// A left-button drag that starts over an item, within the first quarter of the main
        /// column, begins a file drag. For example, a main column 200 wide gives a limit of 1 + 50
        /// = 51, so X from 2 to 50 qualifies.
        /// </summary>
        private void ulvBestanden_MouseMove(object sender, MouseEventArgs e)
        {
            UltraListView control = (UltraListView)sender;

            if ((e.Button == MouseButtons.Left) && (control.ItemFromPoint(e.Location) != null))
            {
                int PosX = 1;
                int minReikwijdte = PosX + control.MainColumn.Width / 4;
                if (e.X > PosX && e.X < minReikwijdte)
                {
                    var selected = _ListView.SelectedItems;
                    string[] objects = new string[selected.Count];
                    int n = 0;
                    foreach (UltraListViewItem it in selected)
                    {
                        // The standard row is not a file and contributes no path.
                        if ((int)(it.Tag) > -1)
                        {
                            string Filenaam = m_DirectoryLijst.Locatie((int)(it.Tag));
                            objects[n++] = Filenaam;
                        }
                    }
                    // The paths are written to the clipboard as FileDrop and also carried in the
                    // drag data, with Move as the allowed effect.
                    _clipboardManager.Schrijven(DataFormats.FileDrop, objects);
                    DataObject data = new DataObject();
                    data.SetData(DataFormats.FileDrop, objects);
                    control.DoDragDrop(data, DragDropEffects.Move);
                }
            }
        }

        /// <summary>
        /// A right-click on an unselected item makes it the only selection and the active item, so
        /// later actions follow the clicked row. A right-click on an item that is already selected
        /// keeps a multi-selection intact.
        /// </summary>
        private void Bestanden_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }

            UltraListViewItem item = ulvBestanden.ItemFromPoint(e.Location);
            if (item == null || item.IsSelected)
                return;
            ulvBestanden.SelectedItems.Clear();
            ulvBestanden.SelectedItems.Add(item);
            ulvBestanden.ActiveItem = item;
        }

        private void ulvBestanden_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter opens the first selected row exactly like a double-click, unless that row is
            // being edited; in that case Enter belongs to the editor.
            if ((e.KeyCode == Keys.Enter) && (ulvBestanden != null) && (ulvBestanden.SelectedItems.Count > 0) && !ulvBestanden.SelectedItems[0].IsInEditMode)
            {
                int begrotingIndex = (int)(ulvBestanden.SelectedItems[0].Tag);
                OpenenEventArgs openenEventArgs = begrotingIndex > -1 ? new OpenenEventArgs(bestandsnaam: _BestandenLijst.Locatie(begrotingIndex), standaardSjabloon: false) : new OpenenEventArgs(bestandsnaam: ProjectResources.BRB081310, standaardSjabloon: true);
                DubbelKlik?.Invoke(this, openenEventArgs);
            }
        }

        /// <summary>
        /// Raised by double-click and by Enter, with the file to open. With no handler attached,
        /// nothing happens.
        /// </summary>
        public delegate void DubbelklikHandler(object sender, OpenenEventArgs ev);
        public event DubbelklikHandler DubbelKlik;

        /// <summary>
        /// Properties voor het standaard ListView onderdeel.
        /// </summary>
        public UltraListViewStyle _Weergave
        {
            get { return ulvBestanden.View; }
            // Setting the view goes through TonenWeergave, so the buttons and icons follow the new
            // view.
            set { TonenWeergave(value); }
        }
        public UltraListView _ListView
        {
            get { return ulvBestanden; }
        }

        /// <summary>
        /// Properties voor het TreeListView component
        /// </summary>
        public bool _ShowTitel
        {
            get { return lblTitel.Visible; }
            set { lblTitel.Visible = value; }
        }
        public string _Titel
        {
            get { return lblTitel.Text; }
            set { lblTitel.Text = value; }
        }

        /// <summary>
        /// Hidden from the property grid. Setting it does not refresh the rows, unlike
        /// TonenBestanden.
        /// </summary>
        [Browsable(false)]
        public IDirectoryLijst _BestandenLijst
        {
            get { return m_DirectoryLijst; }
            set { m_DirectoryLijst = value; }
        }

        /// <summary>
        /// Searches under the folder held in _Directory. On SQL Server it asks the server for
        /// matching projects or estimates under that folder's map id; otherwise it scans files on
        /// disk. No hit shows a message, a single hit in name search is shown directly, and
        /// anything else opens a choice dialog.
        /// </summary>
        private void btnZoek_Click(object sender, EventArgs e)
        {
            //Indien er geen zoek waarde is, wordt er niet gesocht.
            if (txtZoek.Value == null) { return; }

            //Maak alle variabelen die nodig zijn aan.
            string zoeken = txtZoek.Value.ToString();

            string startPad = ((BucBeheerBestanden)this)._Directory;
            bool weergaveMetElementOmschrijving = urbZoekInElementomschrijving.Checked;
            List<TalviNix.Interfaces.FilterBegroting> bestanden = new();

            //Bepaal de zoekresultaten
            if (ConfiguratieHelper.IsSqlServerDatabase)
            {
                // Element-description search applies only to estimates; projects are filtered by
                // the term alone.
                int mapId = _serverMap.GeefMapId(locatie: startPad);

                if (_ControlWeergave == Controlweergave.Project)
                {
                    bestanden.AddRange(_serverMap.GeefFilterProjecten(mapId: mapId, filter: zoeken));
                }
                else
                {
                    bestanden.AddRange(_serverMap.GeefFilterBegrotingen(mapId: mapId, filter: zoeken, zoekInElementOmschrijvingen: weergaveMetElementOmschrijving));
                }
            }
            else
            {
                //Bepaal de lijst met XTB bestanden
                List<string> xtbbestanden = Directory.GetFiles(path: startPad, searchPattern: "*" + zoeken + "*.xtb*", searchOption: SearchOption.AllDirectories).OrderBy(f => f).ToList();

                // The pattern *term*.xtb* also matches longer extensions, so HeeftCorrecteExtensie
                // keeps only .xtb and .xtbf. With the term kant, Kantoor.xtb and kantine.xtbf are
                // kept but kant.xtbak is not. Subfolders are searched too, and results are sorted
                // by full path.
                foreach (var xtbbestand in xtbbestanden)
                {
                    if (HeeftCorrecteExtensie(bestand: xtbbestand))
                    {
                        // Each disk result counts as 1 and carries the file name without extension
                        // and its folder.
                        var tmp = new TalviNix.Interfaces.FilterBegroting()
                        {
                            Naam = Path.GetFileNameWithoutExtension(path: xtbbestand),
                            Pad = Path.GetDirectoryName(path: xtbbestand),
                            Aantal = 1
                        };

                        bestanden.Add(item: tmp);
                    }
                }
            }

            //Kijk wat de zoekresultaten zijn
            if (bestanden.Count == 0)
            {
                ToonMeldingStr(msg: ProjectResources.BRB0813); //Geen resultaten
                return;
            }

            //Bestand is gevonden
            if (bestanden.Count == 1 && !weergaveMetElementOmschrijving)
            {
                // With element-description search, even a single result goes to the dialog, which
                // shows the counts.
                string Naam = bestanden[0].Naam;
                ToonBestand(naam: Naam, pad: bestanden[0].Pad, startPad: startPad);
                return;
            }

            //Meerdere bestanden gevonden. Keuzemenu tonen.
            using (var zoekDialoog = new BKiesBestandDlg(bestandVzl: bestanden, toonAantal: weergaveMetElementOmschrijving, titelTekst: _ControlWeergave == Controlweergave.Project ? ProjectResources.BRB08133 : ProjectResources.BRB0032))
            {
                //Toon keuzemenu
                DialogResult dr = zoekDialoog.ShowDialog();

                // Geselecteerde bestand.
                var gekozenBestand = zoekDialoog._Bestand;
                // Cancelling, or closing without a choice, leaves the selection unchanged.
                if (gekozenBestand == null || dr != DialogResult.OK)
                    return;

                //Toon gevonden bestand.
                ToonBestand(naam: gekozenBestand.Naam, pad: gekozenBestand.Pad, startPad: startPad);

                //Indien er gekozen is voor openen.
                if (zoekDialoog.OpenBestand)
                {
                    OpenBestand(zoekterm: zoeken);
                }
            }
        }

        /// <summary>
        /// Exact match on .xtb or .xtbf, ignoring case.
        /// </summary>
        private static bool HeeftCorrecteExtensie(string bestand)
        {
            string extensie = Path.GetExtension(bestand);

            return string.Compare(strA: extensie, strB: ".xtb", comparisonType: StringComparison.OrdinalIgnoreCase) == 0
                || string.Compare(strA: extensie, strB: ".xtbf", comparisonType: StringComparison.OrdinalIgnoreCase) == 0;
        }

        /// <summary>
        /// The selection is cleared first because SelecteerItem only adds to it. A result in
        /// another folder first activates that folder in the tree, and the name is selected
        /// afterwards.
        /// </summary>
        private void ToonBestand(string naam, string pad, string startPad)
        {
            //Selectie leeg maken
            ulvBestanden.SelectedItems.Clear();

            //indien zelfde map, dan alleen het item selecteren.
            if (pad == startPad)
            {
                SelecteerItem(naam: naam);
                return;
            }

            //Uiteindelijke map activeren
            ((BucBeheerBestanden)this)._TreeDir.ActiveerDirectorie(directorie: pad);
            SelecteerItem(naam: naam);
        }

        private void btnZoek_Enter(object sender, EventArgs e)
        {
            // Entering the search button sets this whole control's Enabled to true.
            Enabled = true;
        }

        private void txtZoek_ValueChanged(object sender, EventArgs e)
        {
            // The search button stays disabled while the box has no value.
            if (txtZoek.Value == null)
            {
                btnZoek.Enabled = false;
                return;
            }

            btnZoek.Enabled = true;
        }

        private void txtZoek_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the search box runs the same search as the button.
            if (e.KeyChar == '\r')
            {
                btnZoek_Click(sender: sender, e: e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the container that holds the tooltip manager and both image lists.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Creates the child controls and connects the event handlers used above. The list starts
        /// in Tile view, which InitialiserenListView later replaces, and the il16x images are named
        /// at indexes 0 to 3.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ListViewToolTipManager = new UltraToolTipManager(components);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BucTreeListView));
            scTreeListView = new System.Windows.Forms.SplitContainer();
            pnlStructuur = new System.Windows.Forms.Panel();
            pnlStructuurListView = new System.Windows.Forms.Panel();
            m_TreeDir = new BucDirTree();
            pnlStructuurButtons = new System.Windows.Forms.Panel();
            tsStructuurButton = new System.Windows.Forms.ToolStrip();
            tsbMap = new System.Windows.Forms.ToolStripButton();
            tsbRest = new System.Windows.Forms.ToolStripButton();
            lblStructuur = new System.Windows.Forms.Label();
            ulvBestanden = new UltraListView();
            pnlTreeListView = new System.Windows.Forms.Panel();
            btnTile = new System.Windows.Forms.Button();
            pnlButtons = new System.Windows.Forms.Panel();
            urbZoekInElementomschrijving = new UltraRadioButton();
            urbZoekInBegrotingnaam = new UltraRadioButton();
            btnZoek = new UltraButton();
            txtZoek = new UltraTextEditor();
            lblTitel = new System.Windows.Forms.Label();
            btnDetail = new System.Windows.Forms.Button();
            btnList = new System.Windows.Forms.Button();
            il16x = new System.Windows.Forms.ImageList(components);
            il48x = new System.Windows.Forms.ImageList(components);
            ((System.ComponentModel.ISupportInitialize)scTreeListView).BeginInit();
            scTreeListView.Panel1.SuspendLayout();
            scTreeListView.Panel2.SuspendLayout();
            scTreeListView.SuspendLayout();
            pnlStructuur.SuspendLayout();
            pnlStructuurListView.SuspendLayout();
            pnlStructuurButtons.SuspendLayout();
            tsStructuurButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ulvBestanden).BeginInit();
            pnlTreeListView.SuspendLayout();
            pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)urbZoekInElementomschrijving).BeginInit();
            ((System.ComponentModel.ISupportInitialize)urbZoekInBegrotingnaam).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtZoek).BeginInit();
            SuspendLayout();
            // 
            // ListViewToolTipManager
            // 
            ListViewToolTipManager.ContainingControl = this;
            // 
            // scTreeListView
            // 
            scTreeListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(scTreeListView, "scTreeListView");
            scTreeListView.Name = "scTreeListView";
            // 
            // scTreeListView.Panel1
            // 
            scTreeListView.Panel1.Controls.Add(pnlStructuur);
            resources.ApplyResources(scTreeListView.Panel1, "scTreeListView.Panel1");
            // 
            // scTreeListView.Panel2
            // 
            scTreeListView.Panel2.Controls.Add(ulvBestanden);
            resources.ApplyResources(scTreeListView.Panel2, "scTreeListView.Panel2");
            // 
            // pnlStructuur
            // 
            resources.ApplyResources(pnlStructuur, "pnlStructuur");
            pnlStructuur.Controls.Add(pnlStructuurListView);
            pnlStructuur.Controls.Add(pnlStructuurButtons);
            pnlStructuur.Name = "pnlStructuur";
            // 
            // pnlStructuurListView
            // 
            resources.ApplyResources(pnlStructuurListView, "pnlStructuurListView");
            pnlStructuurListView.Controls.Add(m_TreeDir);
            pnlStructuurListView.Name = "pnlStructuurListView";
            // 
            // m_TreeDir
            // 
            m_TreeDir.Directory = null;
            m_TreeDir.ExclFilter = null;
            m_TreeDir.InclFilter = null;
            m_TreeDir.StandaardDirectory = null;
            m_TreeDir.AllowDrop = true;
            resources.ApplyResources(m_TreeDir, "m_TreeDir");
            m_TreeDir.Name = "m_TreeDir";
            // 
            // pnlStructuurButtons
            // 
            resources.ApplyResources(pnlStructuurButtons, "pnlStructuurButtons");
            pnlStructuurButtons.BackColor = System.Drawing.SystemColors.ControlLight;
            pnlStructuurButtons.Controls.Add(tsStructuurButton);
            pnlStructuurButtons.Controls.Add(lblStructuur);
            pnlStructuurButtons.Name = "pnlStructuurButtons";
            // 
            // tsStructuurButton
            // 
            resources.ApplyResources(tsStructuurButton, "tsStructuurButton");
            tsStructuurButton.BackColor = System.Drawing.Color.Transparent;
            tsStructuurButton.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            tsStructuurButton.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsbMap, tsbRest });
            tsStructuurButton.Name = "tsStructuurButton";
            // 
            // tsbMap
            // 
            tsbMap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbMap.Image = UI.Properties.Resources.Andere_begrotingsmap_16x16;
            resources.ApplyResources(tsbMap, "tsbMap");
            tsbMap.Name = "tsbMap";
            tsbMap.Click += new System.EventHandler(btnMap_Click);
            // 
            // tsbRest
            // 
            tsbRest.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbRest.Image = UI.Properties.Resources.Map_terugzetten_16x16;
            resources.ApplyResources(tsbRest, "tsbRest");
            tsbRest.Name = "tsbRest";
            tsbRest.Click += new System.EventHandler(btnReset_Click);
            // 
            // lblStructuur
            // 
            resources.ApplyResources(lblStructuur, "lblStructuur");
            lblStructuur.ForeColor = System.Drawing.SystemColors.ControlText;
            lblStructuur.Name = "lblStructuur";
            // 
            // ulvBestanden
            // 
            ulvBestanden.AllowDrop = true;
            ulvBestanden.BorderStyle = UIElementBorderStyle.None;
            resources.ApplyResources(ulvBestanden, "ulvBestanden");
            ulvBestanden.ItemSettings.AllowEdit = DefaultableBoolean.False;
            ulvBestanden.Name = "ulvBestanden";
            ulvBestanden.TextRenderingMode = TextRenderingMode.GDIPlus;
            ulvBestanden.View = UltraListViewStyle.Tile;
            ulvBestanden.ViewSettingsDetails.FullRowSelect = true;
            ulvBestanden.ViewSettingsTiles.ItemSize = new System.Drawing.Size(300, 60);
            ulvBestanden.ViewSettingsTiles.SubItemsVisibleByDefault = true;
            ulvBestanden.ItemDoubleClick += new ItemDoubleClickEventHandler(ulvBestanden_ItemDoubleClick);
            ulvBestanden.ItemExitingEditMode += new ItemExitingEditModeEventHandler(ulvBestanden_ItemExitingEditMode);
            ulvBestanden.ItemExitedEditMode += new ItemExitedEditModeEventHandler(ulvBestanden_ItemExitedEditMode);
            ulvBestanden.ColumnResized += new ColumnResizedEventHandler(ulvBestanden_ColumnResized);
            ulvBestanden.KeyDown += new System.Windows.Forms.KeyEventHandler(ulvBestanden_KeyDown);
            ulvBestanden.MouseMove += new System.Windows.Forms.MouseEventHandler(ulvBestanden_MouseMove);
            ulvBestanden.MouseDown += new System.Windows.Forms.MouseEventHandler(Bestanden_MouseDown);
            // 
            // pnlTreeListView
            // 
            resources.ApplyResources(pnlTreeListView, "pnlTreeListView");
            pnlTreeListView.Controls.Add(scTreeListView);
            pnlTreeListView.Name = "pnlTreeListView";
            // 
            // btnTile
            // 
            resources.ApplyResources(btnTile, "btnTile");
            btnTile.FlatAppearance.BorderSize = 0;
            btnTile.Name = "btnTile";
            btnTile.UseVisualStyleBackColor = true;
            btnTile.Click += new System.EventHandler(btnTile_Click);
            // 
            // pnlButtons
            // 
            pnlButtons.Controls.Add(urbZoekInElementomschrijving);
            pnlButtons.Controls.Add(urbZoekInBegrotingnaam);
            pnlButtons.Controls.Add(btnZoek);
            pnlButtons.Controls.Add(txtZoek);
            pnlButtons.Controls.Add(lblTitel);
            pnlButtons.Controls.Add(btnDetail);
            pnlButtons.Controls.Add(btnList);
            pnlButtons.Controls.Add(btnTile);
            resources.ApplyResources(pnlButtons, "pnlButtons");
            pnlButtons.Name = "pnlButtons";
            // 
            // urbZoekInElementomschrijving
            // 
            resources.ApplyResources(urbZoekInElementomschrijving, "urbZoekInElementomschrijving");
            urbZoekInElementomschrijving.Name = "urbZoekInElementomschrijving";
            urbZoekInElementomschrijving.TabStop = false;
            // 
            // urbZoekInBegrotingnaam
            // 
            resources.ApplyResources(urbZoekInBegrotingnaam, "urbZoekInBegrotingnaam");
            urbZoekInBegrotingnaam.Checked = true;
            urbZoekInBegrotingnaam.Name = "urbZoekInBegrotingnaam";
            // 
            // btnZoek
            // 
            resources.ApplyResources(btnZoek, "btnZoek");
            btnZoek.Name = "btnZoek";
            btnZoek.Click += new System.EventHandler(btnZoek_Click);
            // 
            // txtZoek
            // 
            resources.ApplyResources(txtZoek, "txtZoek");
            txtZoek.Name = "txtZoek";
            txtZoek.ValueChanged += new System.EventHandler(txtZoek_ValueChanged);
            txtZoek.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtZoek_KeyPress);
            // 
            // lblTitel
            // 
            resources.ApplyResources(lblTitel, "lblTitel");
            lblTitel.ForeColor = System.Drawing.SystemColors.ControlText;
            lblTitel.Name = "lblTitel";
            // 
            // btnDetail
            // 
            resources.ApplyResources(btnDetail, "btnDetail");
            btnDetail.FlatAppearance.BorderSize = 0;
            btnDetail.Name = "btnDetail";
            btnDetail.UseVisualStyleBackColor = true;
            btnDetail.Click += new System.EventHandler(btnDetail_Click);
            // 
            // btnList
            // 
            resources.ApplyResources(btnList, "btnList");
            btnList.FlatAppearance.BorderSize = 0;
            btnList.Name = "btnList";
            btnList.UseVisualStyleBackColor = true;
            btnList.Click += new System.EventHandler(btnList_Click);
            // 
            // il16x
            // 
            il16x.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            il16x.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("il16x.ImageStream");
            il16x.TransparentColor = System.Drawing.Color.Transparent;
            il16x.Images.SetKeyName(0, "Nieuw bestand 16x16.png");
            il16x.Images.SetKeyName(1, "Bestand in gebruik 16x16.png");
            il16x.Images.SetKeyName(2, "Bestand is geopend 16x16.png");
            il16x.Images.SetKeyName(3, "Niet Geautoriseerd 16x16.png");
            // 
            // il48x
            // 
            il48x.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            il48x.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("il48x.ImageStream");
            il48x.TransparentColor = System.Drawing.Color.Transparent;
            il48x.Images.SetKeyName(0, "Nieuw bestand 48x48.png");
            // 
            // BucTreeListView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(pnlButtons);
            Controls.Add(pnlTreeListView);
            Name = "BucTreeListView";
            scTreeListView.Panel1.ResumeLayout(false);
            scTreeListView.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)scTreeListView).EndInit();
            scTreeListView.ResumeLayout(false);
            pnlStructuur.ResumeLayout(false);
            pnlStructuur.PerformLayout();
            pnlStructuurListView.ResumeLayout(false);
            pnlStructuurButtons.ResumeLayout(false);
            pnlStructuurButtons.PerformLayout();
            tsStructuurButton.ResumeLayout(false);
            tsStructuurButton.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)ulvBestanden).EndInit();
            pnlTreeListView.ResumeLayout(false);
            pnlButtons.ResumeLayout(false);
            pnlButtons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)urbZoekInElementomschrijving).EndInit();
            ((System.ComponentModel.ISupportInitialize)urbZoekInBegrotingnaam).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtZoek).EndInit();
            ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Sorts the Datum column by the list's sortable date text instead of the displayed text,
        /// compared with String.Compare.
        /// </summary>
        private class ListviewDatumComparer : IComparer
        {
            private readonly BucTreeListView m_ucTreeListView;
            /// <summary>
            /// Read from the owning control on every call, so a replaced directory list is picked
            /// up.
            /// </summary>
            private IDirectoryLijst? _BestandenLijst => m_ucTreeListView?._BestandenLijst;

            public ListviewDatumComparer(BucTreeListView ucTreeListView)
            {
                this.m_ucTreeListView = ucTreeListView;
            }

            public int Compare(Object x, Object y)
            {
                return String.Compare(DatumSorteerbaar(x), DatumSorteerbaar(y));
            }


            private string DatumSorteerbaar(object z)
            {
                // Without a list, every row compares equal as an empty string.
                if (_BestandenLijst is null) { return string.Empty; }
                UltraListViewItem? item = z as UltraListViewItem;
                if (z is null) { return string.Empty; }
                return _BestandenLijst.DatumSorteerbaar((int)(item.Tag));
            }
        }
        /// <summary>
        /// Sorts a numeric column by a value parsed from the list's field named KolomNaam.
        /// </summary>
        private class ListviewGetalComparer : IComparer
        {
            private readonly BucTreeListView? m_ucTreeListView;
            private IDirectoryLijst? BestandenLijst => m_ucTreeListView?._BestandenLijst;

            private readonly string KolomNaam;

            public ListviewGetalComparer(BucTreeListView ucTreeListView, string kolomNaam)
            {
                this.m_ucTreeListView = ucTreeListView;
                this.KolomNaam = kolomNaam;
            }

            public int Compare(Object x, Object y)
            {
                var tempX = GetalSorteerbaar(x);
                var tempY = GetalSorteerbaar(y);
                return tempX.CompareTo(tempY);
            }
            /// <summary>
            /// Keeps the digits, notes a minus sign and a comma anywhere in the text, and ignores
            /// all other characters. Without a comma the number is taken as whole units and
            /// multiplied by 100; with a comma the digits are used as they are. Examples: 12 gives
            /// 1200, 1.234,56 gives 123456, and -3,5 gives -35.
            /// </summary>
            private long GetalSorteerbaar(object z)//omgerekend naar eurocents + niet precies tot op de cent.
            {
                // A missing list or an argument that is not an item sorts as zero.
                if (BestandenLijst is null) { return 0; }
                UltraListViewItem? item = z as UltraListViewItem;
                if (item is null) { return 0; }
                string waarde = BestandenLijst.Gegeven(KolomNaam, (int)(item.Tag));
                long value = 0;
                bool hasDecimalSeparator = false;
                bool negativeValue = false;
                foreach (char c in waarde)
                {
                    if (char.IsDigit(c))
                    {
                        value = value * 10 + (c - '0');
                    }
                    else if (c == '-')
                    {
                        negativeValue = true;
                    }
                    else if (c == ',')
                    {
                        hasDecimalSeparator = true;
                    }
                }
                if (!hasDecimalSeparator)
                {
                    value *= 100;
                }
                if (negativeValue)
                {
                    value *= -1;
                }
                return value;
            }
        }
    }
}
