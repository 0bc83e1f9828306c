namespace TalviNix.UI.Begroting.Afdrukken
{
    partial class BPrintRawInschrijfstaatDlg
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BPrintRawInschrijfstaatDlg));
            this.m_chkBlancoStaartblad = new System.Windows.Forms.CheckBox();
            this.m_lblKopregel1 = new System.Windows.Forms.Label();
            this.m_lblKopregel2 = new System.Windows.Forms.Label();
            this.m_lblKopregel3 = new System.Windows.Forms.Label();
            this.m_tbxKopregel1 = new System.Windows.Forms.TextBox();
            this.m_tbxKopregel2 = new System.Windows.Forms.TextBox();
            this.m_tbxKopregel3 = new System.Windows.Forms.TextBox();
            this.m_btnOk = new System.Windows.Forms.Button();
            this.m_btnAnnuleren = new System.Windows.Forms.Button();
            this.m_chkVoorblad = new System.Windows.Forms.CheckBox();
            this.m_chkInschrijfbiljet = new System.Windows.Forms.CheckBox();
            this.m_ckInclLangtekst = new System.Windows.Forms.CheckBox();
            this.m_gpbInclusief = new System.Windows.Forms.GroupBox();
            this.m_gbpKopregels = new System.Windows.Forms.GroupBox();
            this.printerKiesPrinter = new Infragistics.Win.Misc.UltraButton();
            this.m_lblPrinterNaam = new System.Windows.Forms.Label();
            this.m_gbPrinter = new System.Windows.Forms.GroupBox();
            this.m_gpbInclusief.SuspendLayout();
            this.m_gbpKopregels.SuspendLayout();
            this.m_gbPrinter.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_chkBlancoStaartblad
            // 
            resources.ApplyResources(this.m_chkBlancoStaartblad, "m_chkBlancoStaartblad");
            this.m_chkBlancoStaartblad.Name = "m_chkBlancoStaartblad";
            this.m_chkBlancoStaartblad.UseVisualStyleBackColor = true;
            // 
            // m_lblKopregel1
            // 
            resources.ApplyResources(this.m_lblKopregel1, "m_lblKopregel1");
            this.m_lblKopregel1.Name = "m_lblKopregel1";
            // 
            // m_lblKopregel2
            // 
            resources.ApplyResources(this.m_lblKopregel2, "m_lblKopregel2");
            this.m_lblKopregel2.Name = "m_lblKopregel2";
            // 
            // m_lblKopregel3
            // 
            resources.ApplyResources(this.m_lblKopregel3, "m_lblKopregel3");
            this.m_lblKopregel3.Name = "m_lblKopregel3";
            // 
            // m_tbxKopregel1
            // 
            resources.ApplyResources(this.m_tbxKopregel1, "m_tbxKopregel1");
            this.m_tbxKopregel1.Name = "m_tbxKopregel1";
            // 
            // m_tbxKopregel2
            // 
            resources.ApplyResources(this.m_tbxKopregel2, "m_tbxKopregel2");
            this.m_tbxKopregel2.Name = "m_tbxKopregel2";
            // 
            // m_tbxKopregel3
            // 
            resources.ApplyResources(this.m_tbxKopregel3, "m_tbxKopregel3");
            this.m_tbxKopregel3.Name = "m_tbxKopregel3";
            // 
            // m_btnOk
            // 
            resources.ApplyResources(this.m_btnOk, "m_btnOk");
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.UseVisualStyleBackColor = true;
            this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
            // 
            // m_btnAnnuleren
            // 
            resources.ApplyResources(this.m_btnAnnuleren, "m_btnAnnuleren");
            this.m_btnAnnuleren.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnAnnuleren.Name = "m_btnAnnuleren";
            this.m_btnAnnuleren.UseVisualStyleBackColor = true;
            this.m_btnAnnuleren.Click += new System.EventHandler(this.m_btnAnnuleren_Click);
            // 
            // m_chkVoorblad
            // 
            resources.ApplyResources(this.m_chkVoorblad, "m_chkVoorblad");
            this.m_chkVoorblad.Name = "m_chkVoorblad";
            this.m_chkVoorblad.UseVisualStyleBackColor = true;
            // 
            // m_chkInschrijfbiljet
            // 
            resources.ApplyResources(this.m_chkInschrijfbiljet, "m_chkInschrijfbiljet");
            this.m_chkInschrijfbiljet.Name = "m_chkInschrijfbiljet";
            this.m_chkInschrijfbiljet.UseVisualStyleBackColor = true;
            // 
            // m_ckInclLangtekst
            // 
            resources.ApplyResources(this.m_ckInclLangtekst, "m_ckInclLangtekst");
            this.m_ckInclLangtekst.Name = "m_ckInclLangtekst";
            // 
            // m_gpbInclusief
            // 
            resources.ApplyResources(this.m_gpbInclusief, "m_gpbInclusief");
            this.m_gpbInclusief.Controls.Add(this.m_chkVoorblad);
            this.m_gpbInclusief.Controls.Add(this.m_ckInclLangtekst);
            this.m_gpbInclusief.Controls.Add(this.m_chkBlancoStaartblad);
            this.m_gpbInclusief.Controls.Add(this.m_chkInschrijfbiljet);
            this.m_gpbInclusief.Name = "m_gpbInclusief";
            this.m_gpbInclusief.TabStop = false;
            // 
            // m_gbpKopregels
            // 
            resources.ApplyResources(this.m_gbpKopregels, "m_gbpKopregels");
            this.m_gbpKopregels.Controls.Add(this.m_tbxKopregel3);
            this.m_gbpKopregels.Controls.Add(this.m_tbxKopregel2);
            this.m_gbpKopregels.Controls.Add(this.m_tbxKopregel1);
            this.m_gbpKopregels.Controls.Add(this.m_lblKopregel3);
            this.m_gbpKopregels.Controls.Add(this.m_lblKopregel2);
            this.m_gbpKopregels.Controls.Add(this.m_lblKopregel1);
            this.m_gbpKopregels.Name = "m_gbpKopregels";
            this.m_gbpKopregels.TabStop = false;
            // 
            // printerKiesPrinter
            // 
            resources.ApplyResources(this.printerKiesPrinter, "printerKiesPrinter");
            this.printerKiesPrinter.Name = "printerKiesPrinter";
            this.printerKiesPrinter.Click += new System.EventHandler(this.printerKiesPrinter_Click);
            // 
            // m_lblPrinterNaam
            // 
            resources.ApplyResources(this.m_lblPrinterNaam, "m_lblPrinterNaam");
            this.m_lblPrinterNaam.Name = "m_lblPrinterNaam";
            // 
            // m_gbPrinter
            // 
            resources.ApplyResources(this.m_gbPrinter, "m_gbPrinter");
            this.m_gbPrinter.Controls.Add(this.printerKiesPrinter);
            this.m_gbPrinter.Controls.Add(this.m_lblPrinterNaam);
            this.m_gbPrinter.Name = "m_gbPrinter";
            this.m_gbPrinter.TabStop = false;
            // 
            // BPrintRawInschrijfstaatDlg
            // 
            this.AcceptButton = this.m_btnOk;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.m_btnAnnuleren;
            this.Controls.Add(this.m_gbpKopregels);
            this.Controls.Add(this.m_gbPrinter);
            this.Controls.Add(this.m_gpbInclusief);
            this.Controls.Add(this.m_btnAnnuleren);
            this.Controls.Add(this.m_btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "BPrintRawInschrijfstaatDlg";
            this.ShowIcon = false;
            this.m_gpbInclusief.ResumeLayout(false);
            this.m_gpbInclusief.PerformLayout();
            this.m_gbpKopregels.ResumeLayout(false);
            this.m_gbpKopregels.PerformLayout();
            this.m_gbPrinter.ResumeLayout(false);
            this.m_gbPrinter.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox m_chkBlancoStaartblad;
        private System.Windows.Forms.Label m_lblKopregel1;
        private System.Windows.Forms.Label m_lblKopregel2;
        private System.Windows.Forms.Label m_lblKopregel3;
        private System.Windows.Forms.TextBox m_tbxKopregel1;
        private System.Windows.Forms.TextBox m_tbxKopregel2;
        private System.Windows.Forms.TextBox m_tbxKopregel3;
        private System.Windows.Forms.Button m_btnOk;
        private System.Windows.Forms.Button m_btnAnnuleren;
        private System.Windows.Forms.CheckBox m_chkVoorblad;
        private System.Windows.Forms.CheckBox m_chkInschrijfbiljet;
        private System.Windows.Forms.CheckBox m_ckInclLangtekst;
        private System.Windows.Forms.GroupBox m_gpbInclusief;
        private System.Windows.Forms.GroupBox m_gbpKopregels;
        private Infragistics.Win.Misc.UltraButton printerKiesPrinter;
        private System.Windows.Forms.Label m_lblPrinterNaam;
        private System.Windows.Forms.GroupBox m_gbPrinter;
    }
}
