/*
 * Collects five values (Aanduiding, Omschrijving, Teken, Datum and Koers) in a modal dialog and
 * exposes each through a read-only property for the caller to read after the dialog closes. The
 * constructor builds the controls and then caps the text lengths. Loading the form pre-fills the
 * date box. OK and Cancel forward to the base dialog's handlers. Koers is a double-typed numeric
 * editor that is always in edit mode.
 */
using Infragistics.Win.UltraWinMaskedEdit;
using System;
using System.ComponentModel;
using System.Windows.Forms;

#nullable enable

namespace TalviNix.UI.Brink
{
    public class BValutaDlg : BDialog
    {
        private Button cm_Cancel;
        private Button cm_Ok;
        private TextBox m_tbAanduiding;
        private TextBox m_tbOmschrijving;
        private TextBox m_tbTeken;
        private TextBox m_tbDatum;
        private Label m_lbAanduiding;
        private Label m_lbOmschrijving;
        private Label m_lbTeken;
        private Label m_lbKoers;
        private Label m_lbDatum;
        private IContainer components;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor Koers;

        public string _Aanduiding => m_tbAanduiding.Text;

        public string _Omschrijving => m_tbOmschrijving.Text;

        public string _Teken => m_tbTeken.Text;

        public string _Datum => m_tbDatum.Text;

        public double _Koers => (double)Koers.Value;

        public BValutaDlg()
        {
            InitializeComponent();
            // MaxLength only limits what the user types. The date string set in the Load handler
            // is exactly 10 characters, so it fits the limit of 10.
            m_tbAanduiding.MaxLength = 5;
            m_tbOmschrijving.MaxLength = 50;
            m_tbTeken.MaxLength = 5;
            m_tbDatum.MaxLength = 10;
        }

        private void BValutaDlg_Load(object sender, EventArgs e)
        {
            // Runs when the form loads, so the date box always starts with the current local date
            // in ISO form, for example 2024-03-07.
            m_tbDatum.Text = DateTime.Now.ToString("yyyy-MM-dd");
        }

        private void cm_Cancel_Valuta_Click(object sender, EventArgs e)
        {
            Cm_Cancel_Click(sender, e);
        }

        private void cm_Ok_Valuta_Click(object sender, EventArgs e)
        {
            Cm_Ok_Click(sender, e);
        }

        private void Koers_Enter(object sender, EventArgs e)
        {
            // Selecting the whole value on focus lets typing replace the current Koers rather than
            // insert into the mask.
            Koers.SelectAll();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Only cm_Cancel gets a DialogResult here. cm_Ok relies on its Click handler, which calls
        /// the base Cm_Ok_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BValutaDlg));
            this.m_tbAanduiding = new System.Windows.Forms.TextBox();
            this.m_tbOmschrijving = new System.Windows.Forms.TextBox();
            this.m_tbTeken = new System.Windows.Forms.TextBox();
            this.m_tbDatum = new System.Windows.Forms.TextBox();
            this.cm_Cancel = new System.Windows.Forms.Button();
            this.cm_Ok = new System.Windows.Forms.Button();
            this.m_lbAanduiding = new System.Windows.Forms.Label();
            this.m_lbOmschrijving = new System.Windows.Forms.Label();
            this.m_lbTeken = new System.Windows.Forms.Label();
            this.m_lbKoers = new System.Windows.Forms.Label();
            this.m_lbDatum = new System.Windows.Forms.Label();
            Koers = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            ((System.ComponentModel.ISupportInitialize)(this.Koers)).BeginInit();
            this.SuspendLayout();
            // 
            // m_tbAanduiding
            // 
            resources.ApplyResources(this.m_tbAanduiding, "m_tbAanduiding");
            this.m_tbAanduiding.Name = "m_tbAanduiding";
            // 
            // m_tbOmschrijving
            // 
            resources.ApplyResources(this.m_tbOmschrijving, "m_tbOmschrijving");
            this.m_tbOmschrijving.Name = "m_tbOmschrijving";
            // 
            // m_tbTeken
            // 
            resources.ApplyResources(this.m_tbTeken, "m_tbTeken");
            this.m_tbTeken.Name = "m_tbTeken";
            // 
            // m_tbDatum
            // 
            resources.ApplyResources(this.m_tbDatum, "m_tbDatum");
            this.m_tbDatum.Name = "m_tbDatum";
            // 
            // cm_Cancel
            // 
            this.cm_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cm_Cancel, "cm_Cancel");
            this.cm_Cancel.Name = "cm_Cancel";
            this.cm_Cancel.Click += new System.EventHandler(this.cm_Cancel_Valuta_Click);
            // 
            // cm_Ok
            // 
            resources.ApplyResources(this.cm_Ok, "cm_Ok");
            this.cm_Ok.Name = "cm_Ok";
            this.cm_Ok.Click += new System.EventHandler(this.cm_Ok_Valuta_Click);
            // 
            // m_lbAanduiding
            // 
            resources.ApplyResources(this.m_lbAanduiding, "m_lbAanduiding");
            this.m_lbAanduiding.Name = "m_lbAanduiding";
            // 
            // m_lbOmschrijving
            // 
            resources.ApplyResources(this.m_lbOmschrijving, "m_lbOmschrijving");
            this.m_lbOmschrijving.Name = "m_lbOmschrijving";
            // 
            // m_lbTeken
            // 
            resources.ApplyResources(this.m_lbTeken, "m_lbTeken");
            this.m_lbTeken.Name = "m_lbTeken";
            // 
            // m_lbKoers
            // 
            resources.ApplyResources(this.m_lbKoers, "m_lbKoers");
            this.m_lbKoers.Name = "m_lbKoers";
            // 
            // m_lbDatum
            // 
            resources.ApplyResources(this.m_lbDatum, "m_lbDatum");
            this.m_lbDatum.Name = "m_lbDatum";
            // 
            // Koers
            // 
            this.Koers.AlwaysInEditMode = true;
            this.Koers.FormatString = "#,##0.00000";
            resources.ApplyResources(this.Koers, "Koers");
            this.Koers.MaskInput = "{LOC}-nn.nnnnn";
            this.Koers.Name = "Koers";
            this.Koers.Nullable = true;
            this.Koers.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.Koers.PromptChar = ' ';
            this.Koers.TabNavigation = MaskedEditTabNavigation.NextControl;
            this.Koers.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.Koers.Enter += new System.EventHandler(this.Koers_Enter);
            // 
            // BValutaDlg
            // 
            this.AcceptButton = this.cm_Ok;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.cm_Cancel;
            this.Controls.Add(Koers);
            this.Controls.Add(this.m_lbDatum);
            this.Controls.Add(this.m_lbKoers);
            this.Controls.Add(this.m_lbTeken);
            this.Controls.Add(this.m_lbOmschrijving);
            this.Controls.Add(this.m_lbAanduiding);
            this.Controls.Add(this.cm_Ok);
            this.Controls.Add(this.cm_Cancel);
            this.Controls.Add(this.m_tbDatum);
            this.Controls.Add(this.m_tbTeken);
            this.Controls.Add(this.m_tbOmschrijving);
            this.Controls.Add(this.m_tbAanduiding);
            this.Name = "BValutaDlg";
            this.Load += new System.EventHandler(this.BValutaDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Koers)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
