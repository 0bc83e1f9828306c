/*
 * Lets the user browse server folders by map id and either pick an existing item or type a name to
 * save under. Folder lookups, parent and submap resolution go through IServerMap, and the items of
 * a folder come from the caller's GeefLijstItemsDlgt delegate. m_MapId is the shared state:
 * navigation changes it and then calls Verversen, which rebuilds the list view and m_Lijst. The OK
 * click checks authorization, then validates the name or selection before handing over to
 * UitvoerenOk. Callers read the outcome from _Naam, _Locatie and _MapId.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using TalviNix.UI.Properties;
using TalviNix.Business.Interfaces;
using TalviNix.Interfaces;

namespace TalviNix.UI.Brink
{
    public class BServerMapBgrDlgMetIcon : BDialog
    {
        /// <summary>
        /// This is called with the current map id on every refresh. When it is null, only folders
        /// are listed and m_Lijst stays unset.
        /// </summary>
        private readonly GeefLijstItemsDlgt m_GeefLijstItems;
        private readonly ImageList m_Iconen;
        readonly IServerMap _serverMap = DependencyConfiguration.IoC.Resolve<IServerMap>();
        private string m_InputNaam;
        /// <summary>
        /// Holds the item names of the current folder from the last refresh, including hidden "tmp"
        /// entries. BestaandeBegroting searches this list.
        /// </summary>
        private IList<string> m_Lijst;
        private int m_MapId;
        private string m_Naam;
        /// <summary>
        /// True is save mode, where the name box is shown and checked. False is open mode, where a
        /// list selection is required.
        /// </summary>
        private bool m_Opslaan;
        readonly EMapContext m_MapContext;
        private System.ComponentModel.IContainer components;
        private Button m_btnNieuweMap;
        private TextBox m_tbxNaam;
        private Label m_lblNaam;
        private Button m_btnOK;
        private Button m_btnAnnuleren;
        private ListView m_lbxMappen;
        private Label m_lblMappen;

        public string _Locatie => GeefLocatie();

        public int _MapId
        {
            // Non-positive ids are ignored. A valid id reloads the listing with the stored icons.
            set { if (value > 0) { m_MapId = value; Verversen(m_Iconen); } }
            get => m_MapId;
        }

        public string _Naam => m_Naam;

        public string _Title
        {
            // A null or empty title leaves the current caption unchanged.
            set { if (value!=null && value.Length!=0) { Text = value; } }
            get => Text;
        }

        /// <summary>
        /// Naam mag leeg zijn
        /// </summary>
        public bool NaamControleren { get; set; }

        public BServerMapBgrDlgMetIcon(string locatie, bool opslaan, GeefLijstItemsDlgt geeflijst, string inpnaam, ImageList iconen, EMapContext mapContext)
        {
            m_Iconen = iconen;
            m_MapContext = mapContext;
            InitializeComponent();

            #region Listview opmaak
            m_lbxMappen.View = View.Details;
            m_lbxMappen.HeaderStyle = ColumnHeaderStyle.None;
            ColumnHeader header = new ColumnHeader
            {
                Width = m_lbxMappen.ClientSize.Width - SystemInformation.VerticalScrollBarWidth
            };
            // The single column has no header and is sized to the client width minus a vertical
            // scrollbar's width.
            m_lbxMappen.Columns.Add(header);
            m_lbxMappen.SmallImageList = iconen;
            #endregion

            // This must be assigned before Init, because Init calls Verversen, which reads the
            // delegate.
            m_GeefLijstItems = geeflijst;
            int mapId = _serverMap.GeefMapId(locatie);
            NaamControleren = true;
            Init(mapId, opslaan, inpnaam, iconen);
        }

        /// <summary>
        /// The comparison ignores case, so "Plan" matches "plan". It returns false before any list
        /// has been loaded.
        /// </summary>
        private bool BestaandeBegroting(string naam)
        {
            if (m_Lijst != null)
            {
                foreach (string it in m_Lijst)
                {
                    if (string.Compare(naam, it, true) == 0)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// A name found among the current subfolders is resolved to its id, and a result of 0
        /// leaves the map unchanged. ".." moves to the parent. Any other non-empty text only
        /// refreshes the listing, and an empty string does nothing.
        /// </summary>
        private void GaNaarMap(string selectie)
        {
            if (selectie.Length != 0)
            {
                if (_serverMap.GeefSubmappen(m_MapId, false).Contains(selectie))
                {
                    string mapnaam = selectie;
                    int mapId = _serverMap.ZoekSubmap(mapnaam, m_MapId);
                    
                    if (mapId != 0)
                    {
                        m_MapId = mapId;
                    }
                }
                else if (selectie == "..")
                {
                    m_MapId = _serverMap.GeefParentMap(m_MapId);
                }
                
                Verversen(m_Iconen);
            }
        }

        private string GeefLocatie()
        {
            return _serverMap.GeefLocatie(m_MapId);
        }

        /// <summary>
        /// In open mode the name controls are hidden and disabled. The list is stretched down to 8
        /// pixels above the OK button.
        /// </summary>
        private void Init(int mapId, bool opslaan, string inpnaam, ImageList iconnen)
        {
            m_InputNaam = inpnaam;
            m_Opslaan = opslaan;
            m_MapId = mapId;
            m_Naam = string.Empty;

            if (opslaan)
            {
                m_tbxNaam.Text = m_InputNaam;
            }

            if (!m_Opslaan)
            {
                m_btnNieuweMap.Visible = m_lblNaam.Visible = m_tbxNaam.Visible = false;
                m_btnNieuweMap.Enabled = m_lblNaam.Enabled = m_tbxNaam.Enabled = false;
                m_lbxMappen.Height = m_btnOK.Top - m_lbxMappen.Top - 8;
            }

            Verversen(iconnen);
        }

        /// <summary>
        /// Map weergave verversen
        /// </summary>
        private void Verversen(ImageList iconnen)
        {
            ListView.ListViewItemCollection items = m_lbxMappen.Items;
            items.Clear();
            string locatie = _serverMap.GeefLocatie(m_MapId);

            // Map id 1 is treated as the top level, so it gets no ".." entry. Every other map
            // shows ".." with image 0.
            if (m_MapId == 1)
            {
                m_lblMappen.Text = ProjectResources.BRB0731;
            }
            else
            {
                m_lblMappen.Text = String.Format(ProjectResources.BRB0732, locatie);
                items.Add("..", 0);
            }

            List<string> submappen = _serverMap.GeefSubmappen(m_MapId, false);

            // Once the current location is authorized, every subfolder uses image 1 without
            // further checks. Otherwise, each subfolder is checked on its own path and gets image
            // 3 if that check also fails.
            bool isGautoriseerd = BucBeheerBestanden.IsGebruikerGeautoriseerd(locatie, m_MapContext, false);
            int imgIndex;

            foreach (string submap in submappen)
            {
                imgIndex = 1; // standaard
                if (!isGautoriseerd && !BucBeheerBestanden.IsGebruikerGeautoriseerd(Path.Combine(locatie, submap), m_MapContext, false))
                {
                    imgIndex = 3; // groen, alleen lezen;
                }
                ListViewItem item = items.Add(submap, imgIndex);
                // The "MAP" tag marks folders so that a double click navigates instead of
                // selecting.
                item.Tag = "MAP";
            }

            // Items use image 2, or image 4 when the current location is not authorized.
            imgIndex = 2; // standaard
            if (!isGautoriseerd)
            {
                imgIndex = 4; // groen, alleen lezen;
            }
            if (m_GeefLijstItems != null)
            {
                m_Lijst = m_GeefLijstItems(m_MapId);
                foreach (string item in m_Lijst)
                {
                    // Names starting with "tmp" are not shown, but they stay in m_Lijst.
                    if (!item.StartsWith("tmp"))
                    {
                        items.Add(item, imgIndex);
                    }
                }
            }

            // Restores the caller's name after a refresh in save mode.
            if (m_tbxNaam.Visible && !String.IsNullOrEmpty(m_InputNaam))
            {
                m_tbxNaam.Text = m_InputNaam;
            }
        }

        private void m_btnNieuweMap_Click(object sender, EventArgs e)
        {
            BNieuweServerMapDlg blg = new BNieuweServerMapDlg(m_MapId);
            if (DialogResult.OK == blg.ShowDialog(this))
            {
                Verversen(m_Iconen);
            }
        }

        /// <summary>
        /// If the authorization check fails, the dialog simply stays open. When NaamControleren is
        /// false, an empty or existing name passes unchecked.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            if ( ! BucBeheerBestanden.IsGebruikerGeautoriseerd( _Locatie, m_MapContext, true ))
            {
                return;
            }
            
            string melding = null;

            if (m_Opslaan)
            {
                m_Naam = m_tbxNaam.Text.Trim();

                if (NaamControleren)
                {
                    if (m_Naam.Length == 0) 
                    {
                        melding = ProjectResources.BRB0289;
                    }
                    else if (!IsNaamUniek(ref melding)) 
                    {
                        // The user answered No to overwriting, so the dialog stays open with no
                        // extra warning.
                        return; 
                    }
                }
            }
            else
            {
                if (m_lbxMappen.SelectedIndices.Count == 0)
                {
                    melding = ProjectResources.BRB0291;
                }
                else
                {
                    string naam = m_lbxMappen.SelectedItems[0].Text;
                    naam = (naam == null) ? string.Empty : naam.Trim();

                    if (naam.Length == 0)
                    {
                        melding = ProjectResources.BRB0291;
                    }
                    else
                    {
                        if (BestaandeBegroting(naam))
                        {
                            m_Naam = naam;
                        }
                        else
                        {
                            // The selection is a folder, "..", or unknown, so the dialog navigates
                            // and stays open instead of accepting.
                            GaNaarMap(naam);
                            return;
                        }
                    }
                }
            }

            // Any warning message keeps the dialog open.
            if (melding != null)
            {
                MessageBox.Show(this, melding, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            UitvoerenOk(sender, e);
        }

        /// <summary>
        /// Returns false only when the user answers No. In every other case it returns true, and
        /// melding carries the reason to refuse, if any. An existing document in another folder
        /// (mapnaam set) is refused at once. Otherwise Yes deletes it and Cancel keeps it. A second
        /// existence check then refuses the name if the document is still there, for example after
        /// Cancel.
        /// </summary>
        private bool IsNaamUniek(ref string melding)
        {
            // The map service is resolved for the SQL Server database type.
            var map = DependencyConfiguration.IoC.Resolve<IMap>(BrinkDatabaseType.MicrosoftSqlServer);
            string locatie = Path.Combine(GeefLocatie(), m_Naam);

            if (map.DocumentBestaat(locatie, out var mapnaam))
            {
                if (!string.IsNullOrEmpty(mapnaam))
                {
                    System.Text.StringBuilder message = new System.Text.StringBuilder();
                    message.Append(String.Format(ProjectResources.BRB0786, m_Naam));
                    message.Append(Environment.NewLine);
                    message.Append(String.Format(ProjectResources.BRB0787, mapnaam));
                    melding = message.ToString();
                }
                else
                {
                    string message = String.Format(ProjectResources.BRB0788, m_Naam);
                    DialogResult reply = MessageBox.Show(this, message, Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);

                    switch (reply)
                    {
                        case DialogResult.Yes:
                            map.DocumentVerwijder(locatie);          
                            break;
                        case DialogResult.No:
                            return false;
                    }

                    if (map.DocumentBestaat(locatie, out mapnaam))
                    {
                        melding = String.Format(ProjectResources.BRB0786, m_Naam);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// In save mode, clicking an existing item copies its name into the name box. Clicking a
        /// folder leaves the name box unchanged.
        /// </summary>
        private void m_lbxMappen_Click(object sender, EventArgs e)
        {
            if (m_tbxNaam.Visible)
            {
                string naam = m_lbxMappen.SelectedItems[0].Text;
                naam = naam == null ? string.Empty : naam.Trim();
                if (naam.Length != 0)
                {
                    if (BestaandeBegroting(naam) && m_Opslaan)
                    {
                        m_tbxNaam.Text = naam;
                    }
                }
            }
        }

        private void m_lbxMappen_DoubleClick(object sender, EventArgs e)
        {
            ListViewItem selectie = m_lbxMappen.SelectedItems[0];
            string naam = selectie.Text;
            string tag = selectie.Tag as String;
            naam = naam == null ? string.Empty : naam;
            if (naam.Length != 0)
            {
                // A folder tag wins even when the same name also appears in m_Lijst.
                bool isMap = (tag != null && tag == "MAP");
                if (isMap || ! BestaandeBegroting(naam))
                {
                    GaNaarMap(naam);
                }
                else
                {
                    // An existing item is accepted through the same validation as the OK button.
                    m_btnOK_Click(sender, e);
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BServerMapBgrDlgMetIcon));
            m_btnNieuweMap = new Button();
            m_tbxNaam = new TextBox();
            m_lblNaam = new Label();
            m_btnOK = new Button();
            m_btnAnnuleren = new Button();
            m_lbxMappen = new ListView();
            m_lblMappen = new Label();
            SuspendLayout();
            // 
            // m_btnNieuweMap
            // 
            resources.ApplyResources(m_btnNieuweMap, "m_btnNieuweMap");
            m_btnNieuweMap.Name = "m_btnNieuweMap";
            m_btnNieuweMap.Click += new EventHandler(m_btnNieuweMap_Click);
            // 
            // m_tbxNaam
            // 
            resources.ApplyResources(m_tbxNaam, "m_tbxNaam");
            m_tbxNaam.Name = "m_tbxNaam";
            // 
            // m_lblNaam
            // 
            resources.ApplyResources(m_lblNaam, "m_lblNaam");
            m_lblNaam.Name = "m_lblNaam";
            // 
            // m_btnOK
            // 
            resources.ApplyResources(m_btnOK, "m_btnOK");
            m_btnOK.Name = "m_btnOK";
            m_btnOK.Click += new EventHandler(m_btnOK_Click);
            // 
            // m_btnAnnuleren
            // 
            resources.ApplyResources(m_btnAnnuleren, "m_btnAnnuleren");
            m_btnAnnuleren.DialogResult = DialogResult.Cancel;
            m_btnAnnuleren.Name = "m_btnAnnuleren";
            // 
            // m_lbxMappen
            // 
            resources.ApplyResources(m_lbxMappen, "m_lbxMappen");
            m_lbxMappen.FullRowSelect = true;
            m_lbxMappen.MultiSelect = false;
            m_lbxMappen.Name = "m_lbxMappen";
            m_lbxMappen.UseCompatibleStateImageBehavior = false;
            m_lbxMappen.Click += new EventHandler(m_lbxMappen_Click);
            m_lbxMappen.DoubleClick += new EventHandler(m_lbxMappen_DoubleClick);
            // 
            // m_lblMappen
            // 
            resources.ApplyResources(m_lblMappen, "m_lblMappen");
            m_lblMappen.Name = "m_lblMappen";
            // 
            // BServerMapBgrDlgMetIcon
            // 
            AcceptButton = m_btnOK;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = m_btnAnnuleren;
            Controls.Add(m_lblMappen);
            Controls.Add(m_lbxMappen);
            Controls.Add(m_btnNieuweMap);
            Controls.Add(m_tbxNaam);
            Controls.Add(m_lblNaam);
            Controls.Add(m_btnOK);
            Controls.Add(m_btnAnnuleren);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "BServerMapBgrDlgMetIcon";
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Returns the item names stored in the given map.
        /// </summary>
        public delegate IList<string> GeefLijstItemsDlgt(int mapid);
    }
}
