/*
 * Dialog that asks for the name of a new server map folder under a given parent map and creates
 * it. OK stays disabled until the name box has text. On OK the name is checked for a backslash and
 * for invalid names. A bad name closes the dialog as cancelled and shows the reason; a good one
 * creates the submap with the trimmed name and closes the dialog as OK.
 */
using TalviNix.BL.Brink;
using TalviNix.BL.Brink.Extensions;
using TalviNix.Configuratie.Extensions;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Extensions;
using System;
using System.Windows.Forms;

namespace TalviNix.UI.Brink
{
    public class BNieuweServerMapDlg : BDialog
    {
        #region Private fields

        private System.Windows.Forms.Button m_btnOK;
        private System.Windows.Forms.Button m_btnAnnuleren;
        private System.Windows.Forms.Label m_lblNaam;
        private System.Windows.Forms.TextBox m_tbxNaam;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private readonly IServerMap _serverMap;
        private readonly IBStatics _statics;
        /// <summary>
        /// Parent map id under which the submap is created; never below 1.
        /// </summary>
        private readonly int m_ParentMapId;

        #endregion Private fields

        #region Public constructors

        public BNieuweServerMapDlg(int parentMapId)
        {
            _serverMap = IoC.Resolve<IServerMap>();
            _statics = IoC.Resolve<IBStatics>();
            // The services are resolved before InitializeComponent, and m_btnOK only exists after
            // it, so this order must be kept.
            InitializeComponent();
            // Enabling van de OK knop overnemen van de bDialog -->
            // Deze is gekoppeld aan de m_tbxNaam.
            m_ParentMapId = Math.Max(1, parentMapId);
            // Starts disabled; m_tbxNaam_TextChanged turns it on once text is entered.
            m_btnOK.Enabled = false;
        }

        #endregion Public constructors

        #region Protected methods

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion Protected methods

        #region Windows Form Designer generated code
        
        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BNieuweServerMapDlg));
            this.m_btnOK = new System.Windows.Forms.Button();
            this.m_btnAnnuleren = new System.Windows.Forms.Button();
            this.m_lblNaam = new System.Windows.Forms.Label();
            this.m_tbxNaam = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // m_btnOK
            // 
            resources.ApplyResources(this.m_btnOK, "m_btnOK");
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_btnAnnuleren
            // 
            resources.ApplyResources(this.m_btnAnnuleren, "m_btnAnnuleren");
            this.m_btnAnnuleren.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnAnnuleren.Name = "m_btnAnnuleren";
            this.m_btnAnnuleren.Click += new System.EventHandler(this.m_btnAnnuleren_Click);
            // 
            // m_lblNaam
            // 
            resources.ApplyResources(this.m_lblNaam, "m_lblNaam");
            this.m_lblNaam.Name = "m_lblNaam";
            // 
            // m_tbxNaam
            // 
            resources.ApplyResources(this.m_tbxNaam, "m_tbxNaam");
            this.m_tbxNaam.Name = "m_tbxNaam";
            this.m_tbxNaam.TextChanged += new System.EventHandler(this.m_tbxNaam_TextChanged);
            // 
            // BNieuweServerMapDlg
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.m_btnAnnuleren;
            this.Controls.Add(this.m_tbxNaam);
            this.Controls.Add(this.m_lblNaam);
            this.Controls.Add(this.m_btnAnnuleren);
            this.Controls.Add(this.m_btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "BNieuweServerMapDlg";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Windows Form Designer generated code

        #region Private methods

        private void m_btnAnnuleren_Click(object sender, System.EventArgs e)
        {
            UitvoerenCancel(sender, e);
        }

        private void m_btnOK_Click(object sender, System.EventArgs e)
        {
            string mapnaam = m_tbxNaam.Text;
            string fout = null;
            // Geeft foutmelding als je een submap buiten de betreffende map probeert te maken.
            if ("\\".Occurs(mapnaam) != 0)
            {
                fout = ProjectResources.BRB0628;
            }
            else if (_statics.MapNaamOngeldig(mapnaam))
            {
                // The message shows the trimmed name followed by the offending character reported
                // by _statics.
                fout = string.Format(ProjectResources.BRB0097, m_tbxNaam.Text.Trim()) + ": " +
                       _statics.MapNaamOngeldigTeken(mapnaam);
            }

            if (!string.IsNullOrEmpty(fout))
            {
                // On a validation error the dialog is closed as cancelled first, and then the
                // message is shown.
                UitvoerenCancel(sender, e);
                MessageBox.Show(fout, _lanraVan.GeefApplicatieNaam());
            }
            else
            {
                // The submap is created with the trimmed text, while validation above used the
                // untrimmed text.
                _serverMap.MaakSubmap(m_tbxNaam.Text.Trim(), m_ParentMapId);
                UitvoerenOk(sender, e);
            }
        }

        private void m_tbxNaam_TextChanged(object sender, EventArgs e)
        {
            // Any text length counts, so a name of only spaces still enables OK.
            m_btnOK.Enabled = m_tbxNaam.Text.Length != 0;
        }

        #endregion Private methods
    }
}
