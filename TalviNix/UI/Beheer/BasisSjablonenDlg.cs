/*
 * Lets the user pick one file from a base directory and hands back its location. The constructor
 * sets the window title from the requested file type. OnLoad then builds a directory list, or
 * reuses one injected earlier, and wraps it in a tree list view inside panel1. It also preselects
 * the last remembered entry and restores the saved view style. OK maps the selected item's Tag
 * index back to a location through that same list, and OnClosed stores the selected item's text
 * and the view style for the next time.
 */
using System;
using System.Windows.Forms;

using TalviNix.BL.Brink;
using TalviNix.Data;
using TalviNix.UI.Brink;
using TalviNix.UI.Extensions;

using Infragistics.Win.UltraWinListView;

namespace TalviNix.UI.Beheer
{
    public class BasisSjablonenDlg : BDialog
    {
        private readonly string m_BasisDir;
        private readonly Type m_BestandsType;
        private string m_GeselecteerdBestand;
        /// <summary>
        /// This is either injected through _BestandenLijst before the dialog loads or created in
        /// ToonBestandenLijst. Its indices are what the view items carry in their Tag.
        /// </summary>
        private IDirectoryLijst m_BestandenLijst;

        private Button cm_Ok;
        private Button cm_Cancel;
        private Panel panel1;
        private BucTreeListView m_TucTreeListViewBestanden;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// This stays null until OK is pressed with an item selected.
        /// </summary>
        public string _GeselecteerdBestand => m_GeselecteerdBestand;

        public IDirectoryLijst _BestandenLijst
        {
            set => m_BestandenLijst = value;
        }

        public BasisSjablonenDlg(string basisDir, Type bestandsType)
        {
            InitializeComponent();

            m_BasisDir = basisDir;
            m_BestandsType = bestandsType;

            // The same three-way type test appears in ToonBestandenLijst, and any other type falls
            // to the generic branch in both.
            if (bestandsType == typeof(BegrotingDb))
            {
                Text = ProjectResources.TRA015012;
            }
            else if (bestandsType == typeof(ProjectDb))
            {
                Text = ProjectResources.TRA0150113;
            }
            else
            {
                Text = ProjectResources.TRA0150114;
            }

            _RegSubKey = "Beheer";
        }

        private void ToonBestandenLijst(bool verversen)
        {
            // With verversen false, an injected list is kept as it is. OnLoad passes false, so
            // there only a missing list gets built.
            if (verversen || m_BestandenLijst == null)
            {
                if (m_BestandsType == typeof(BegrotingDb))
                {
                    m_BestandenLijst = new BegrotingenLijst(m_BasisDir, Business.Interfaces.EMapContext.Basis, "*");
                    m_BestandenLijst.Verversen();
                }
                else if (m_BestandsType == typeof(ProjectDb))
                {
                    m_BestandenLijst = new ProjectenLijst(m_BasisDir);
                }
                else
                {
                    m_BestandenLijst = new BestandenLijst(m_BasisDir);
                }
            }

            m_TucTreeListViewBestanden =
                new BucTreeListView(m_BestandenLijst, BucTreeListView.Controlweergave.Basis)
                { Dock = DockStyle.Fill };

            panel1.Controls.Add(m_TucTreeListViewBestanden);

            //
            // Probeer dan de laatst geselecteerde bestand te selecteren
            //
            string defaultBasis = _lanraVan.Beheer.DefaultBasis.Value ?? string.Empty;
            m_TucTreeListViewBestanden.SelecteerItem(defaultBasis);
        }

        private void cm_Cancel_Click(object sender, EventArgs e)
        {
            UitvoerenCancel(sender, e);
        }

        private void cm_Ok_Click(object sender, EventArgs e)
        {
            // Without a selection the click does nothing and the dialog stays open.
            if (m_TucTreeListViewBestanden._GeselecteerdItem != null)
            {
                // The Tag holds the item's index in m_BestandenLijst, which Locatie turns into the
                // file's location.
                int i = (int)m_TucTreeListViewBestanden._GeselecteerdItem.Tag;
                m_GeselecteerdBestand = m_BestandenLijst.Locatie(i);

                Cm_Ok_Click(sender, e);
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            //
            // Bewaar de laatst geselecteerde bestand
            //
            if (m_TucTreeListViewBestanden._GeselecteerdItem != null)
            {
                var value = m_TucTreeListViewBestanden._GeselecteerdItem.Text;
                _lanraVan.Beheer.DefaultBasis.SetValue(value);
            }

            // The view style is stored as the integer value of the UltraListViewStyle and read
            // back in OnLoad.
            _lanraVan.Beheer.BaseListView.SetValue((int)m_TucTreeListViewBestanden._Weergave);

            base.OnClosed(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (this.IsInDesignMode()) return;

            // This must run before the view style is set below, because the view control is
            // created here.
            ToonBestandenLijst(false);

            // 0 is used when no view style was stored.
            int i = _lanraVan.Beheer.BaseListView.Value ?? 0;

            m_TucTreeListViewBestanden._Weergave = (UltraListViewStyle)i;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BasisSjablonenDlg));
            this.cm_Ok = new Button();
            this.cm_Cancel = new Button();
            this.panel1 = new Panel();
            this.SuspendLayout();
            // 
            // cm_Ok
            // 
            resources.ApplyResources(this.cm_Ok, "cm_Ok");
            this.cm_Ok.Name = "cm_Ok";
            this.cm_Ok.Click += new System.EventHandler(this.cm_Ok_Click);
            // 
            // cm_Cancel
            // 
            this.cm_Cancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.cm_Cancel, "cm_Cancel");
            this.cm_Cancel.Name = "cm_Cancel";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // BasisSjablonenDlg
            // 
            this.AcceptButton = this.cm_Ok;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.cm_Cancel;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cm_Cancel);
            this.Controls.Add(this.cm_Ok);
            this.Name = "BasisSjablonenDlg";
            this.ResumeLayout(false);
        }
    }
}
