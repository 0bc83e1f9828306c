using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace TalviNix.Configuratiebeheer.UI
{
    /// <summary>
    /// Summary description for DatabaseToevoegen.
    /// </summary>
    public class DatabaseToevoegen : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraLabel ulblConnectionString;
		private Infragistics.Win.Misc.UltraButton ubtnAnnuleren;
		private Infragistics.Win.Misc.UltraButton ubtnOk;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtConnectionString;
		public DatabaseToevoegen()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            ZetControls();
		}


        /// <summary>
        /// Haalt de instelling zoals deze door de gebruiker opgegeven
        /// is op.
        /// </summary>
        public String ConnectionString
        {
            get
            {
                return utxtConnectionString.Text;
            }
        }

        #region Event handlers

        private void utxtConnectionString_ValueChanged(object sender, EventArgs e)
        {
            ZetControls();
        }

        #endregion Event handlers




        #region Methods

        /// <summary> Zet alle controls. </summary> 
        /// <remarks> </remarks> 
        private void ZetControls()
        {
            ubtnOk.Enabled = utxtConnectionString.Text.Trim() != string.Empty;
        }
        #endregion Methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.ubtnAnnuleren = new Infragistics.Win.Misc.UltraButton();
            this.ubtnOk = new Infragistics.Win.Misc.UltraButton();
            this.utxtConnectionString = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulblConnectionString = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.utxtConnectionString)).BeginInit();
            this.SuspendLayout();
            // 
            // ubtnAnnuleren
            // 
            this.ubtnAnnuleren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnAnnuleren.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnAnnuleren.Location = new System.Drawing.Point(395, 79);
            this.ubtnAnnuleren.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ubtnAnnuleren.Name = "ubtnAnnuleren";
            this.ubtnAnnuleren.Size = new System.Drawing.Size(88, 27);
            this.ubtnAnnuleren.TabIndex = 6;
            this.ubtnAnnuleren.Text = "&Annuleren";
            this.ubtnAnnuleren.TextRenderingMode = Infragistics.Win.TextRenderingMode.ClearTypeGridFit;
            // 
            // ubtnOk
            // 
            this.ubtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubtnOk.Location = new System.Drawing.Point(300, 79);
            this.ubtnOk.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ubtnOk.Name = "ubtnOk";
            this.ubtnOk.Size = new System.Drawing.Size(88, 27);
            this.ubtnOk.TabIndex = 5;
            this.ubtnOk.Text = "&OK";
            this.ubtnOk.TextRenderingMode = Infragistics.Win.TextRenderingMode.ClearTypeGridFit;
            // 
            // utxtConnectionString
            // 
            this.utxtConnectionString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.utxtConnectionString.Location = new System.Drawing.Point(140, 14);
            this.utxtConnectionString.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.utxtConnectionString.Name = "utxtConnectionString";
            this.utxtConnectionString.Size = new System.Drawing.Size(342, 23);
            this.utxtConnectionString.TabIndex = 1;
            this.utxtConnectionString.TextRenderingMode = Infragistics.Win.TextRenderingMode.ClearTypeGridFit;
            this.utxtConnectionString.ValueChanged += new System.EventHandler(this.utxtConnectionString_ValueChanged);
            // 
            // ulblConnectionString
            // 
            this.ulblConnectionString.Location = new System.Drawing.Point(14, 14);
            this.ulblConnectionString.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ulblConnectionString.Name = "ulblConnectionString";
            this.ulblConnectionString.Size = new System.Drawing.Size(118, 24);
            this.ulblConnectionString.TabIndex = 0;
            this.ulblConnectionString.Text = "&Connection string:";
            // 
            // DatabaseToevoegen
            // 
            this.AcceptButton = this.ubtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubtnAnnuleren;
            this.ClientSize = new System.Drawing.Size(528, 120);
            this.Controls.Add(this.ulblConnectionString);
            this.Controls.Add(this.utxtConnectionString);
            this.Controls.Add(this.ubtnAnnuleren);
            this.Controls.Add(this.ubtnOk);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(395, 159);
            this.Name = "DatabaseToevoegen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Database toevoegen";
            ((System.ComponentModel.ISupportInitialize)(this.utxtConnectionString)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
	}
}
