using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace TalviNix.Configuratiebeheer.UI
{
    /// <summary>
    /// Dialoog voor het aanmaken of bijwerken van een database.
    /// De volgende mogelijkheden bestaan:
    ///   1. Aanmaken of bijwerken van een (Ixtavo-)database. Deze database kan al dan niet tevens de
    ///      pakketdatabase zijn.
    ///   2. Bijwerken van de pakketdatabase. Deze databases kan tevens een Ixtavo-database zijn.
    /// </summary>
    public class frmDatabase : System.Windows.Forms.Form
    {
        #region Class Constants

        private const string c_KolomDatabase = "Database";
        private const string c_KolomVersie = "Versie";
        private const string c_KolomApplicatie = "Applicatie";

        private const string c_IxtavoDatabases = "IXTAVO-DB";

        #endregion Class Constants
        #region Fields - Private

        private bool _Aanmaken;
        private DataTable _Databases;
        private bool _GebruikIxtavoDatabase;
        private BindingSource _IxtavoDatabases;
        private DataTable _IxtavoDatabase;
        #endregion

        #region Fields - Designer
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraPanel upnlDatabase;
        private Infragistics.Win.Misc.UltraLabel ulblPakketDatabase;
        private Infragistics.Win.Misc.UltraButton ubtnAnnuleren;
        private Infragistics.Win.Misc.UltraButton ubtnOk;
        private Infragistics.Win.Misc.UltraLabel ulblIxtavoDatabase;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtPakketDatabase;
        private Infragistics.Win.UltraWinGrid.UltraCombo ucmbIxtavoDatabases;
        #endregion

        #region Constructors

        /// <summary>
        /// Creeert een nieuwe instantie.
        /// </summary>
        /// <param name="aanmaken">Geeft aan of een database aangemaakt of bijgewerkt moet worden.</param>
        /// <param name="gebruikIxtavoDatabase">Geeft aan of opgegeven database
        /// ook voor het opslaan van (Ixtavo-)applicatie gegevens gebruikt moet worden.</param>
        /// <param name="databases">
        /// De lijst met beschikbare databases.
        /// </param>
        /// <param name="databaseNaam">De naam van de database die standaard al op te geven is.</param>
        public frmDatabase(bool aanmaken, bool gebruikIxtavoDatabase, DataTable databases, string databaseNaam)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            this._Aanmaken = aanmaken;
            this._GebruikIxtavoDatabase = gebruikIxtavoDatabase;
            this._Databases = databases;

            Initialiseren(_Aanmaken, databaseNaam);
		}

		#endregion Constructors

        #region Eigenschappen

        /// <summary>
        /// Geeft de naam van de te gebruiken (pakket) database aan.
        /// </summary>
        public string PakketDatabase
        {
            get
            {
                return this.utxtPakketDatabase.Text;
            }
        }

        /// <summary>
        /// Geeft de naam van de te gebruiken Ixtavo-database aan.
        /// </summary>
        public string IxtavoDatabase
        {
            get
            {
                return this.ucmbIxtavoDatabases.Text;
            }
        }

        /// <summary>
        /// Geeft de versie van de te gebruiken Ixtavo-database aan.
        /// </summary>
        public string IxtavoDatabaseVersie
        {
            get
            {
                if (ucmbIxtavoDatabases.SelectedRow == null)
                {
                    return string.Empty;
                }
                else
                {
                    return ucmbIxtavoDatabases.SelectedRow.Cells[c_KolomVersie].Value.ToString();
                }
            }
        }

        #endregion Eigenschappen

        #region Event handlers

        private void ubtnOk_Click(object sender, EventArgs e)
        {
            if (_Aanmaken == true)
            {
                string foutmelding = null;

                if (isDatabaseAanwezig(this.utxtPakketDatabase.Text) == true)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append(string.Format("De database {0} bestaat al en kan daarom niet aangemaakt worden. Kies een andere database naam.", this.utxtPakketDatabase.Text));
                    foutmelding = sb.ToString();
                }
                else
                {
                    if (this.utxtPakketDatabase.Text.IndexOf(' ') >= 0)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append(string.Format("De naam van de database {0} bevat spaties. Kies een andere database naam.", this.utxtPakketDatabase.Text));
                        foutmelding = sb.ToString();
                    }
                }

                if (string.IsNullOrEmpty(foutmelding) == false)
                {
                    MessageBox.Show(this, foutmelding, "Aanmaken database",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.DialogResult = DialogResult.None;
                }
            }
        }

        private void ubtnAnnuleren_Click(object sender, System.EventArgs e)
        {
        }

        private void frmDatabase_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void ucmbIxtavoDatabases_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Kolommen onzichtbaar maken
            MaakKolommenOnzichtbaar(e.Layout.Bands[0]);

            // Kolommen initialiseren
            InitKolomIxtavoDatabaseNaam(e.Layout.Bands[0]);
            InitKolomIxtavoDatabaseVersie(e.Layout.Bands[0]);
        }

        private void utxtPakketDatabase_ValueChanged(object sender, EventArgs e)
        {
            ZetControls();
        }

        private void utxtIxtavoDatabase_ValueChanged(object sender, EventArgs e)
        {
            ZetControls();
        }

        private void ucmbIxtavoDatabases_ValueChanged(object sender, EventArgs e)
        {
            ZetControls();
        }

        #endregion Event handlers

        #region Methods

        private void Initialiseren(bool aanmaken, string databaseNaam)
        {
            if (aanmaken == true)
            {
                this.Text = "Database aanmaken";
                this.ubtnOk.Text = "&Aanmaken";

                ToonIxtavoDB(false);
            }
            else
            {
                this.Text = "Database bijwerken";
                this.ubtnOk.Text = "&Bijwerken";

                _IxtavoDatabase = _Databases.Copy();
                _IxtavoDatabases = new BindingSource();
                _IxtavoDatabases.DataSource = _IxtavoDatabase;
                _IxtavoDatabases.Sort = c_KolomDatabase;
                _IxtavoDatabases.Filter = string.Format("{0} = '{1}'", c_KolomApplicatie, c_IxtavoDatabases);

                InitCombo(ucmbIxtavoDatabases.DisplayLayout);

                ucmbIxtavoDatabases.DataSource = _IxtavoDatabases;
                ucmbIxtavoDatabases.DataMember = "";
                ucmbIxtavoDatabases.DisplayMember = c_KolomDatabase;
                ucmbIxtavoDatabases.ValueMember = c_KolomDatabase;

                ToonIxtavoDB(_GebruikIxtavoDatabase);
            }

            this.utxtPakketDatabase.ReadOnly = (_Aanmaken == false);
            this.utxtPakketDatabase.Text = databaseNaam;

            ZetControls();
        }

        private void ToonIxtavoDB(bool zichtbaar)
        {
            this.ulblIxtavoDatabase.Visible = zichtbaar;
            this.ucmbIxtavoDatabases.Visible = zichtbaar;
        }

        ///
        ///<summary> Methode om alle controls zetten. 
        ///</summary> 
        /// <remarks> </remarks> 
        /// ----------------------------------------------------------- 
        private void ZetControls()
        {
            ubtnOk.Enabled = this.utxtPakketDatabase.Text.Trim() != string.Empty;
            if (_GebruikIxtavoDatabase)
            {
                ubtnOk.Enabled = this.utxtPakketDatabase.Text.Trim() != string.Empty && this.ucmbIxtavoDatabases.Text.Trim() != string.Empty &&
                    this.utxtPakketDatabase.Text.Trim().ToLower() != this.ucmbIxtavoDatabases.Text.Trim().ToLower();
            }
        }

        private bool isDatabaseAanwezig(string databaseNaam)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(c_KolomDatabase);
            sb.Append(" = '");
            sb.Append(databaseNaam?.Replace("'", "''"));
            sb.Append("'");
            return _Databases != null && _Databases.Select(sb.ToString()).Length > 0;
        }

        #region Methoden voor UltraCombo

        private void MaakKolommenOnzichtbaar(UltraGridBand band)
        {
            foreach (UltraGridColumn column in band.Columns)
            {
                column.Hidden = true;
            }
        }

        private void InitKolomIxtavoDatabaseNaam(UltraGridBand band)
        {
            band.Columns[c_KolomDatabase].Header.Appearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns[c_KolomDatabase].Header.Caption = c_KolomDatabase;
            band.Columns[c_KolomDatabase].Hidden = false;
            band.Columns[c_KolomDatabase].PromptChar = ' ';
            band.Columns[c_KolomDatabase].Style = ColumnStyle.Default;
            band.Columns[c_KolomDatabase].Width = 150;
        }

        private void InitKolomIxtavoDatabaseVersie(UltraGridBand band)
        {
            band.Columns[c_KolomVersie].Header.Appearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns[c_KolomVersie].Header.Caption = c_KolomVersie;
            band.Columns[c_KolomVersie].Hidden = false;
            band.Columns[c_KolomVersie].PromptChar = ' ';
            band.Columns[c_KolomVersie].Style = ColumnStyle.Default;
            band.Columns[c_KolomVersie].Width = 80;
        }

        private void InitCombo(UltraGridLayout layout)
        {
            layout.LoadStyle = LoadStyle.LoadOnDemand;
            layout.MaxBandDepth = 1;
            layout.Override.HeaderStyle = HeaderStyle.Default;
            layout.ScrollBounds = ScrollBounds.ScrollToLastItem;
            layout.ScrollStyle = ScrollStyle.Immediate;
            layout.ViewStyle = ViewStyle.SingleBand;
        }
        #endregion Methoden voor UltraCombo

        #endregion Methods
        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.upnlDatabase = new Infragistics.Win.Misc.UltraPanel();
            this.ucmbIxtavoDatabases = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ubtnAnnuleren = new Infragistics.Win.Misc.UltraButton();
            this.ubtnOk = new Infragistics.Win.Misc.UltraButton();
            this.ulblIxtavoDatabase = new Infragistics.Win.Misc.UltraLabel();
            this.utxtPakketDatabase = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulblPakketDatabase = new Infragistics.Win.Misc.UltraLabel();
            this.upnlDatabase.ClientArea.SuspendLayout();
            this.upnlDatabase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbIxtavoDatabases)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPakketDatabase)).BeginInit();
            this.SuspendLayout();
            // 
            // upnlDatabase
            // 
            this.upnlDatabase.ClientArea.Controls.Add(this.ucmbIxtavoDatabases);
            this.upnlDatabase.ClientArea.Controls.Add(this.ubtnAnnuleren);
            this.upnlDatabase.ClientArea.Controls.Add(this.ubtnOk);
            this.upnlDatabase.ClientArea.Controls.Add(this.ulblIxtavoDatabase);
            this.upnlDatabase.ClientArea.Controls.Add(this.utxtPakketDatabase);
            this.upnlDatabase.ClientArea.Controls.Add(this.ulblPakketDatabase);
            this.upnlDatabase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upnlDatabase.Location = new System.Drawing.Point(0, 0);
            this.upnlDatabase.Name = "upnlDatabase";
            this.upnlDatabase.Size = new System.Drawing.Size(325, 108);
            this.upnlDatabase.TabIndex = 0;
            this.upnlDatabase.TextRenderingMode = Infragistics.Win.TextRenderingMode.ClearTypeGridFit;
            // 
            // ucmbIxtavoDatabases
            // 
            this.ucmbIxtavoDatabases.Location = new System.Drawing.Point(94, 43);
            this.ucmbIxtavoDatabases.Name = "ucmbIxtavoDatabases";
            this.ucmbIxtavoDatabases.Size = new System.Drawing.Size(219, 21);
            this.ucmbIxtavoDatabases.TabIndex = 7;
            this.ucmbIxtavoDatabases.TextRenderingMode = Infragistics.Win.TextRenderingMode.ClearTypeGridFit;
            this.ucmbIxtavoDatabases.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ucmbIxtavoDatabases_InitializeLayout);
            this.ucmbIxtavoDatabases.ValueChanged += new System.EventHandler(this.ucmbIxtavoDatabases_ValueChanged);
            // 
            // ubtnAnnuleren
            // 
            this.ubtnAnnuleren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnAnnuleren.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnAnnuleren.Location = new System.Drawing.Point(238, 73);
            this.ubtnAnnuleren.Name = "ubtnAnnuleren";
            this.ubtnAnnuleren.Size = new System.Drawing.Size(75, 23);
            this.ubtnAnnuleren.TabIndex = 6;
            this.ubtnAnnuleren.Text = "&Annuleren";
            this.ubtnAnnuleren.TextRenderingMode = Infragistics.Win.TextRenderingMode.ClearTypeGridFit;
            this.ubtnAnnuleren.Click += new System.EventHandler(this.ubtnAnnuleren_Click);
            // 
            // ubtnOk
            // 
            this.ubtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubtnOk.Location = new System.Drawing.Point(157, 73);
            this.ubtnOk.Name = "ubtnOk";
            this.ubtnOk.Size = new System.Drawing.Size(75, 23);
            this.ubtnOk.TabIndex = 5;
            this.ubtnOk.Text = "&OK";
            this.ubtnOk.TextRenderingMode = Infragistics.Win.TextRenderingMode.ClearTypeGridFit;
            this.ubtnOk.Click += new System.EventHandler(this.ubtnOk_Click);
            // 
            // ulblIxtavoDatabase
            // 
            this.ulblIxtavoDatabase.Location = new System.Drawing.Point(12, 43);
            this.ulblIxtavoDatabase.Name = "ulblIxtavoDatabase";
            this.ulblIxtavoDatabase.Size = new System.Drawing.Size(76, 22);
            this.ulblIxtavoDatabase.TabIndex = 2;
            this.ulblIxtavoDatabase.Text = "&Ixtavo-database:";
            this.ulblIxtavoDatabase.TextRenderingMode = Infragistics.Win.TextRenderingMode.ClearTypeGridFit;
            // 
            // utxtPakketDatabase
            // 
            this.utxtPakketDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.utxtPakketDatabase.Location = new System.Drawing.Point(94, 12);
            this.utxtPakketDatabase.Name = "utxtPakketDatabase";
            this.utxtPakketDatabase.Size = new System.Drawing.Size(219, 21);
            this.utxtPakketDatabase.TabIndex = 1;
            this.utxtPakketDatabase.TextRenderingMode = Infragistics.Win.TextRenderingMode.ClearTypeGridFit;
            this.utxtPakketDatabase.ValueChanged += new System.EventHandler(this.utxtPakketDatabase_ValueChanged);
            // 
            // ulblPakketDatabase
            // 
            this.ulblPakketDatabase.Location = new System.Drawing.Point(12, 12);
            this.ulblPakketDatabase.Name = "ulblPakketDatabase";
            this.ulblPakketDatabase.Size = new System.Drawing.Size(76, 21);
            this.ulblPakketDatabase.TabIndex = 0;
            this.ulblPakketDatabase.Text = "&Database:";
            // 
            // frmDatabase
            // 
            this.AcceptButton = this.ubtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubtnAnnuleren;
            this.ClientSize = new System.Drawing.Size(325, 108);
            this.Controls.Add(this.upnlDatabase);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(341, 143);
            this.Name = "frmDatabase";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmDatabase";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDatabase_FormClosing);
            this.upnlDatabase.ClientArea.ResumeLayout(false);
            this.upnlDatabase.ClientArea.PerformLayout();
            this.upnlDatabase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ucmbIxtavoDatabases)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPakketDatabase)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

    }
}
