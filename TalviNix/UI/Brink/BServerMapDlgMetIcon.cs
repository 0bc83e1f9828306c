/*
 * Lets the user pick a server folder from a list of the subfolders of one listed folder, then
 * exposes the picked folder's id and path. Init opens the list one level above the given folder,
 * and Verversen rebuilds the rows, sets icons from the user's rights and selects the row that
 * matches the active folder. SelectedIndexChanged turns the focused row into the active choice,
 * double-click moves the listing down or up, and OK checks the root rule and rights before
 * closing. The listed folder (m_RootMapId, m_RootMapPad) and the active choice (m_ActiefMapId,
 * m_ActiefMapPad) are fields shared by all these handlers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using TalviNix.UI.Properties;
using TalviNix.Business.Interfaces;
using TalviNix.Interfaces;

namespace TalviNix.UI.Brink
{
    /// <summary>
    /// Folder picker. m_RootMapId is the folder being listed; m_ActiefMapId/Pad is the folder that
    /// is picked, which is a subfolder, or the listed folder itself via "..".
    /// </summary>
    public class BServerMapDlgMetIcon : BDialog
    {
        /// <summary>
        /// Resolved once per dialog; every id-to-path, parent and subfolder lookup goes through it.
        /// </summary>
        readonly IServerMap _serverMap = DependencyConfiguration.IoC.Resolve<IServerMap>();
        private bool m_RootMapToegestaan = true; // indien false mag map met id 1 niet gekozen worden
        private EMapContext m_MapContext;
        /// <summary>
        /// Path of the listed folder, stored by each Verversen call; handlers combine row names
        /// with it.
        /// </summary>
        private string m_RootMapPad;
        /// <summary>
        /// Path of the picked folder as returned to the caller; it is a subfolder path, or the
        /// listed folder's own path when ".." is picked.
        /// </summary>
        private string m_ActiefMapPad;
        private int m_ActiefMapId;
        private int m_RootMapId;

        private IContainer components;
        private Button m_btnAnnuleren;
        private Button m_btnOK;
        private Button m_btnNieuweMap;
        private ListView m_lbxMappen;
        private Label m_lblMappen;
        /// <summary>
        /// Row icons by index: 0 for "..", 1 for a normal folder, 2 for a folder without rights, as
        /// set in InitializeComponent.
        /// </summary>
        private ImageList m_ilMappen;

        public string _ActiefMapPad => m_ActiefMapPad;

        public int _ActiefMapId => m_ActiefMapId;

        public string _RootMapPad => m_RootMapPad;

        /// <summary>
        /// Looked up from the id on every read, while _RootMapPad holds the path stored at the last
        /// refresh.
        /// </summary>
        public string _RootLocatie => GeefLocatie();

        public int _RootMapId
        {
            // Ids of zero or below are ignored; a valid id reloads the list.
            set { if (value > 0) { m_RootMapId = value; Verversen();} }
            get => m_RootMapId;
        }

        public string _Title
        {
            set { if (value!=null && value.Length!=0) { Text = value; } }
            get => Text;
        }

        /// <summary>
        /// With rootMapToegestaan false, OK refuses while the active id is 1; mapContext decides
        /// whether rights are checked at all.
        /// </summary>
        public BServerMapDlgMetIcon(int mapId, bool rootMapToegestaan, EMapContext mapContext)
        {
            InitializeComponent();
            #region Listview opmaak
            m_lbxMappen.View = View.Details;
            m_lbxMappen.HeaderStyle = ColumnHeaderStyle.None;
            // The single hidden-header column is made as wide as the client area minus a scroll
            // bar, so names fill the row without a horizontal scroll bar.
            ColumnHeader header = new ColumnHeader
            {
                Width = m_lbxMappen.ClientSize.Width - SystemInformation.VerticalScrollBarWidth
            };
            m_lbxMappen.Columns.Add(header);
            m_lbxMappen.SmallImageList = m_ilMappen;
            #endregion
            // Init must run after InitializeComponent, because it fills and focuses the list
            // control.
            Init(mapId, rootMapToegestaan, mapContext);
        }

        private string GeefLocatie()
        {
            return _serverMap.GeefLocatie(m_RootMapId);
        }

        private void Init(int mapId, bool rootMapToegestaan, EMapContext mapContext)
        {
            m_RootMapToegestaan = rootMapToegestaan;
            // The list opens at the parent of the given folder so that folder shows as a row and
            // can be preselected; id 1 has no parent and is listed itself.
            if (mapId != 1)
            {
                // For example, given folder 7 whose parent is 3, the list shows the subfolders of
                // 3 and the row for 7 is preselected.
                m_RootMapId = _serverMap.GeefParentMap(mapId);
            }
            else
            {
                m_RootMapId = mapId;
            }

            // Actieve map bepalen
            m_ActiefMapId = mapId;
            m_ActiefMapPad = _serverMap.GeefLocatie(m_ActiefMapId);
            // Set before Verversen, which passes it to every rights check.
            m_MapContext = mapContext;

            Verversen();
            m_lbxMappen.Focus();
            // At id 1 nothing above it can be picked, so the first subfolder becomes the active
            // choice, matching the row Verversen selects.
            if (m_ActiefMapId == 1 && m_lbxMappen.Items.Count != 0)
            {
                m_ActiefMapPad = m_lbxMappen.Items[0].Text;
                // The id is looked up by name under the listed folder, here folder 1 itself.
                m_ActiefMapId = _serverMap.ZoekSubmap(m_ActiefMapPad, m_RootMapId);
            }
        }

        /// <summary>
        /// Map weergave verversen
        /// </summary>
        private void Verversen()
        {
            // Fetched before the list is cleared; the "..", if any, is added first so it stays the
            // top row.
            List<string> submappen = _serverMap.GeefSubmappen(m_RootMapId, false);
            ListView.ListViewItemCollection items = m_lbxMappen.Items;
            items.Clear();

            if (m_RootMapId == 1)
            {
                m_lblMappen.Text = ProjectResources.BRB0731;
            }
            else
            {
                string locatie = _serverMap.GeefLocatie(m_RootMapId);
                m_lblMappen.Text = String.Format(ProjectResources.BRB0732, locatie);
                items.Add("..", 0);
            }

            // Stored before the rights loop and before SelectedIndexChanged can fire, since both
            // combine subfolder names with this path.
            m_RootMapPad = _serverMap.GeefLocatie(m_RootMapId);
            bool isGautoriseerd = true;

            // Resolved on every refresh with the configured default database type.
            IMap map = DependencyConfiguration.IoC.Resolve<IMap>(Configuratie.ConfiguratieHelper.DefaultDatabaseType);

            // With context Geen every folder counts as authorised and no rights queries are made.
            if (m_MapContext != EMapContext.Onbekend)
            {
                isGautoriseerd = map.IsGebruikerGeautoriseerdVoorMap(m_RootMapPad, m_MapContext);
            }

            // Stays null when no subfolder name matches the active folder.
            ListViewItem itemFocus = null;

            // Matching is on the last path part of the active folder, ignoring case; without a
            // match the first row ("..", if there is one) is selected.
            string naam = Path.GetFileName(m_ActiefMapPad);

            foreach (string submap in submappen)
            {
                int imgIndex = 1; // standaard

                if (!isGautoriseerd)
                {
                    string locatie = Path.Combine(m_RootMapPad, submap);
                    
                    if (!map.IsGebruikerGeautoriseerdVoorMap(locatie, m_MapContext))
                    {
                        imgIndex = 2; // rood, niet toegestaan
                    }
                }
                
                ListViewItem item = items.Add(submap, imgIndex);
                
                if (String.Compare(submap, naam, true) == 0)
                {
                    itemFocus = item;
                }
            }

            // Falls back to the top row, which is ".." for any folder other than 1.
            if (itemFocus == null)
            {
                if (m_lbxMappen.Items.Count > 0)
                {
                    itemFocus = m_lbxMappen.Items[0];
                }
            }

            if(itemFocus != null)
            {
                // Both flags are set because SelectedIndexChanged reads FocusedItem, not the
                // selection.
                itemFocus.Selected = true;
                itemFocus.Focused = true;
            }

            m_lbxMappen.Focus();
        }

        private void m_btnAnnuleren_Click(object sender, EventArgs e)
        {
            UitvoerenCancel(sender, e);
        }

        private void m_btnNieuweMap_Click(object sender, EventArgs e)
        {
            // The new folder is created under the listed folder, and the list is reloaded only
            // when that dialog ends with OK.
            BNieuweServerMapDlg dlg = new BNieuweServerMapDlg(m_RootMapId);

            if (DialogResult.OK == dlg.ShowDialog(this))
            {
                Verversen();
            }
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            // Refused when the root may not be chosen and the active choice is id 1.
            if ( ! m_RootMapToegestaan && m_ActiefMapId == 1) // Root map mag niet
            {
                // No rights check is made in this case; only the message is shown and the dialog
                // stays open.
                ToonMeldingStr(ProjectResources.BRA014);
            }
            else if (m_MapContext != EMapContext.Onbekend && ! DependencyConfiguration.IoC.Resolve<IMap>(Configuratie.ConfiguratieHelper.DefaultDatabaseType).IsGebruikerGeautoriseerdVoorMap( m_ActiefMapPad, m_MapContext ))
            {
                ToonMeldingStr(ProjectResources.BRA013);
            }
            else
            {
                // Reached only after both checks pass; with context Onbekend the rights check is
                // skipped.
                UitvoerenOk(sender, e);
            }
        }

        private void m_lbxMappen_DoubleClick(object sender, EventArgs e)
        {
            // SelectedItems[0] assumes a row is selected when the double-click fires.
            string naam = m_lbxMappen.SelectedItems[0].Text;
            naam = naam == null ? string.Empty : naam.Trim();
            if (naam.Length != 0)
            {
                if (naam == "..")
                {
                    // The active selection is not reset here; it is set again when Verversen
                    // selects a row and SelectedIndexChanged fires.
                    m_RootMapId = _serverMap.GeefParentMap(m_RootMapId);
                }
                else
                {
                    // A result of 0 is not taken as an id, so the listing stays where it is and is
                    // only refreshed.
                    int mapId = _serverMap.ZoekSubmap(naam, m_RootMapId);
                    if (mapId != 0)
                    {
                        m_RootMapId = mapId;
                    }
                }

                Verversen();
            }
        }

        private void m_lbxMappen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(m_lbxMappen.FocusedItem != null)
            {
                // Uses the focused row, which Verversen sets together with the selection.
                string naam = m_lbxMappen.FocusedItem.Text;
                // ".." picks the folder being listed rather than going up.
                if (String.Compare(naam,"..",true) == 0)
                {
                    m_ActiefMapPad = m_RootMapPad;
                    m_ActiefMapId = m_RootMapId;
                }
                else
                {
                    // For example, listed path A\B and row C give active path A\B\C, with the id
                    // looked up by name under the listed folder.
                    m_ActiefMapPad = Path.Combine(m_RootMapPad, naam);
                    m_ActiefMapId = _serverMap.ZoekSubmap(naam, m_RootMapId);
                }
            }
        }

        /// <summary>
        /// The components container owns m_ilMappen, so disposing it also releases the image list.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Control texts, sizes and the icon stream come from the form's resources; m_ilMappen is
        /// added to components so Dispose frees it.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BServerMapDlgMetIcon));
            m_btnAnnuleren = new Button();
            m_btnOK = new Button();
            m_btnNieuweMap = new Button();
            m_lbxMappen = new ListView();
            m_lblMappen = new Label();
            m_ilMappen = new ImageList(components);
            SuspendLayout();
            // 
            // m_btnAnnuleren
            // 
            resources.ApplyResources(m_btnAnnuleren, "m_btnAnnuleren");
            m_btnAnnuleren.DialogResult = DialogResult.Cancel;
            m_btnAnnuleren.Name = "m_btnAnnuleren";
            m_btnAnnuleren.Click += new EventHandler(m_btnAnnuleren_Click);
            // 
            // m_btnOK
            // 
            resources.ApplyResources(m_btnOK, "m_btnOK");
            m_btnOK.Name = "m_btnOK";
            m_btnOK.Click += new EventHandler(m_btnOK_Click);
            // 
            // m_btnNieuweMap
            // 
            resources.ApplyResources(m_btnNieuweMap, "m_btnNieuweMap");
            m_btnNieuweMap.Name = "m_btnNieuweMap";
            m_btnNieuweMap.Click += new EventHandler(m_btnNieuweMap_Click);
            // 
            // m_lbxMappen
            // 
            resources.ApplyResources(m_lbxMappen, "m_lbxMappen");
            m_lbxMappen.FullRowSelect = true;
            m_lbxMappen.MultiSelect = false;
            m_lbxMappen.Name = "m_lbxMappen";
            m_lbxMappen.UseCompatibleStateImageBehavior = false;
            m_lbxMappen.SelectedIndexChanged += new EventHandler(m_lbxMappen_SelectedIndexChanged);
            m_lbxMappen.DoubleClick += new EventHandler(m_lbxMappen_DoubleClick);
            // 
            // m_lblMappen
            // 
            resources.ApplyResources(m_lblMappen, "m_lblMappen");
            m_lblMappen.Name = "m_lblMappen";
            // 
            // m_ilMappen
            // 
            m_ilMappen.ColorDepth = ColorDepth.Depth8Bit;
            m_ilMappen.ImageStream = (ImageListStreamer)resources.GetObject("m_ilMappen.ImageStream");
            m_ilMappen.TransparentColor = System.Drawing.Color.Transparent;
            m_ilMappen.Images.SetKeyName(0, "TBUndo_S.ico");
            m_ilMappen.Images.SetKeyName(1, "mapclosed.png");
            m_ilMappen.Images.SetKeyName(2, "maproodclosed.png");
            // 
            // BServerMapDlgMetIcon
            // 
            AcceptButton = m_btnOK;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = m_btnAnnuleren;
            Controls.Add(m_lblMappen);
            Controls.Add(m_lbxMappen);
            Controls.Add(m_btnNieuweMap);
            Controls.Add(m_btnOK);
            Controls.Add(m_btnAnnuleren);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "BServerMapDlgMetIcon";
            ResumeLayout(false);
        }
    }
}
