namespace TalviNix.UI.MJOBRapportage
{
    internal partial class BRapportTradMjob
    {
        private System.ComponentModel.IContainer components;
        private Microsoft.Reporting.WinForms.ReportViewer m_ReportViewer;
        private System.Windows.Forms.SplitContainer spl_MJOBrapport;
        private System.Windows.Forms.Button m_btnToonRapport;
        private System.Windows.Forms.TextBox txt_Kostenbestand;
        private System.Windows.Forms.GroupBox gbKostenBestand;
        private System.Windows.Forms.GroupBox gbMJOBParameters;
        private System.Windows.Forms.TextBox m_ptbMJOBOpslagen;
        private System.Windows.Forms.TextBox m_ptbMJOBIndex;
        private System.Windows.Forms.CheckBox chk_Weergeventotalen;
        private System.Windows.Forms.CheckBox chk_OpslagenInEindtotaal;
        private System.Windows.Forms.CheckBox chk_Begrotingsposten;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteWijzigdatum;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utePeildatum;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneMJOBEindeExploitatieJaar;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceOPeriode;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneMJOBOpleverJaar;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceOMJOBJaar;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BRapportTradMjob));
            this.spl_MJOBrapport = new System.Windows.Forms.SplitContainer();
            this.gbMJOBParameters = new System.Windows.Forms.GroupBox();
            this.uceOMJOBJaar = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.m_ptbMJOBIndex = new System.Windows.Forms.TextBox();
            this.m_ptbMJOBOpslagen = new System.Windows.Forms.TextBox();
            this.uneMJOBEindeExploitatieJaar = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.uceOPeriode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uneMJOBOpleverJaar = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.chk_Begrotingsposten = new System.Windows.Forms.CheckBox();
            this.chk_OpslagenInEindtotaal = new System.Windows.Forms.CheckBox();
            this.chk_Weergeventotalen = new System.Windows.Forms.CheckBox();
            this.gbKostenBestand = new System.Windows.Forms.GroupBox();
            this.uteWijzigdatum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utePeildatum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txt_Kostenbestand = new System.Windows.Forms.TextBox();
            this.m_btnToonRapport = new System.Windows.Forms.Button();
            this.m_ReportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            Infragistics.Win.Misc.UltraLabel ulKostenbestand = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Misc.UltraLabel ulWijzigdatum = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Misc.UltraLabel ulPeildatum = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Misc.UltraLabel ulPeriodeJaar = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Misc.UltraLabel ulEindeExploitatieJaar = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Misc.UltraLabel ulOpleverjaar = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Misc.UltraLabel ulPeriode = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Misc.UltraLabel ulMJOBJaar = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Misc.UltraLabel ulOpslagenStaartkosten = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Misc.UltraLabel ulIndex = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.spl_MJOBrapport)).BeginInit();
            this.spl_MJOBrapport.Panel1.SuspendLayout();
            this.spl_MJOBrapport.Panel2.SuspendLayout();
            this.spl_MJOBrapport.SuspendLayout();
            this.gbMJOBParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceOMJOBJaar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneMJOBEindeExploitatieJaar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOPeriode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneMJOBOpleverJaar)).BeginInit();
            this.gbKostenBestand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteWijzigdatum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utePeildatum)).BeginInit();
            this.SuspendLayout();
            // 
            // ulKostenbestand
            // 
            resources.ApplyResources(ulKostenbestand, "ulKostenbestand");
            ulKostenbestand.Name = "ulKostenbestand";
            // 
            // ulWijzigdatum
            // 
            resources.ApplyResources(ulWijzigdatum, "ulWijzigdatum");
            ulWijzigdatum.Name = "ulWijzigdatum";
            // 
            // ulPeildatum
            // 
            resources.ApplyResources(ulPeildatum, "ulPeildatum");
            ulPeildatum.Name = "ulPeildatum";
            // 
            // ulPeriodeJaar
            // 
            resources.ApplyResources(ulPeriodeJaar, "ulPeriodeJaar");
            ulPeriodeJaar.Name = "ulPeriodeJaar";
            // 
            // ulEindeExploitatieJaar
            // 
            resources.ApplyResources(ulEindeExploitatieJaar, "ulEindeExploitatieJaar");
            ulEindeExploitatieJaar.Name = "ulEindeExploitatieJaar";
            // 
            // ulOpleverjaar
            // 
            resources.ApplyResources(ulOpleverjaar, "ulOpleverjaar");
            ulOpleverjaar.Name = "ulOpleverjaar";
            // 
            // ulPeriode
            // 
            resources.ApplyResources(ulPeriode, "ulPeriode");
            ulPeriode.Name = "ulPeriode";
            // 
            // ulMJOBJaar
            // 
            resources.ApplyResources(ulMJOBJaar, "ulMJOBJaar");
            ulMJOBJaar.Name = "ulMJOBJaar";
            // 
            // ulOpslagenStaartkosten
            // 
            resources.ApplyResources(ulOpslagenStaartkosten, "ulOpslagenStaartkosten");
            ulOpslagenStaartkosten.Name = "ulOpslagenStaartkosten";
            // 
            // ulIndex
            // 
            resources.ApplyResources(ulIndex, "ulIndex");
            ulIndex.Name = "ulIndex";
            // 
            // spl_MJOBrapport
            // 
            resources.ApplyResources(this.spl_MJOBrapport, "spl_MJOBrapport");
            this.spl_MJOBrapport.Name = "spl_MJOBrapport";
            // 
            // spl_MJOBrapport.Panel1
            // 
            this.spl_MJOBrapport.Panel1.Controls.Add(this.gbMJOBParameters);
            this.spl_MJOBrapport.Panel1.Controls.Add(this.gbKostenBestand);
            this.spl_MJOBrapport.Panel1.Controls.Add(this.m_btnToonRapport);
            // 
            // spl_MJOBrapport.Panel2
            // 
            this.spl_MJOBrapport.Panel2.Controls.Add(this.m_ReportViewer);
            // 
            // gbMJOBParameters
            // 
            resources.ApplyResources(this.gbMJOBParameters, "gbMJOBParameters");
            this.gbMJOBParameters.Controls.Add(ulOpslagenStaartkosten);
            this.gbMJOBParameters.Controls.Add(ulIndex);
            this.gbMJOBParameters.Controls.Add(this.uceOMJOBJaar);
            this.gbMJOBParameters.Controls.Add(ulMJOBJaar);
            this.gbMJOBParameters.Controls.Add(ulPeriodeJaar);
            this.gbMJOBParameters.Controls.Add(this.m_ptbMJOBIndex);
            this.gbMJOBParameters.Controls.Add(this.m_ptbMJOBOpslagen);
            this.gbMJOBParameters.Controls.Add(ulEindeExploitatieJaar);
            this.gbMJOBParameters.Controls.Add(ulOpleverjaar);
            this.gbMJOBParameters.Controls.Add(ulPeriode);
            this.gbMJOBParameters.Controls.Add(this.uneMJOBEindeExploitatieJaar);
            this.gbMJOBParameters.Controls.Add(this.uceOPeriode);
            this.gbMJOBParameters.Controls.Add(this.uneMJOBOpleverJaar);
            this.gbMJOBParameters.Controls.Add(this.chk_Begrotingsposten);
            this.gbMJOBParameters.Controls.Add(this.chk_OpslagenInEindtotaal);
            this.gbMJOBParameters.Controls.Add(this.chk_Weergeventotalen);
            this.gbMJOBParameters.Name = "gbMJOBParameters";
            this.gbMJOBParameters.TabStop = false;
            // 
            // uceOMJOBJaar
            // 
            this.uceOMJOBJaar.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.uceOMJOBJaar, "uceOMJOBJaar");
            this.uceOMJOBJaar.Name = "uceOMJOBJaar";
            // 
            // m_ptbMJOBIndex
            // 
            this.m_ptbMJOBIndex.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.m_ptbMJOBIndex, "m_ptbMJOBIndex");
            this.m_ptbMJOBIndex.Name = "m_ptbMJOBIndex";
            // 
            // m_ptbMJOBOpslagen
            // 
            this.m_ptbMJOBOpslagen.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.m_ptbMJOBOpslagen, "m_ptbMJOBOpslagen");
            this.m_ptbMJOBOpslagen.Name = "m_ptbMJOBOpslagen";
            // 
            // uneMJOBEindeExploitatieJaar
            // 
            this.uneMJOBEindeExploitatieJaar.FormatString = "###0";
            resources.ApplyResources(this.uneMJOBEindeExploitatieJaar, "uneMJOBEindeExploitatieJaar");
            this.uneMJOBEindeExploitatieJaar.MaskInput = "{LOC}-nnnn";
            this.uneMJOBEindeExploitatieJaar.MaxValue = 3000;
            this.uneMJOBEindeExploitatieJaar.MinValue = 0;
            this.uneMJOBEindeExploitatieJaar.Name = "uneMJOBEindeExploitatieJaar";
            this.uneMJOBEindeExploitatieJaar.PromptChar = ' ';
            this.uneMJOBEindeExploitatieJaar.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.uneMJOBEindeExploitatieJaar.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.uneMJOBEindeExploitatieJaar.Value = 2014;
            // 
            // uceOPeriode
            // 
            this.uceOPeriode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.uceOPeriode, "uceOPeriode");
            this.uceOPeriode.Name = "uceOPeriode";
            this.uceOPeriode.ValueChanged += new System.EventHandler(this.uceOPeriode_ValueChanged);
            // 
            // uneMJOBOpleverJaar
            // 
            this.uneMJOBOpleverJaar.FormatString = "###0";
            resources.ApplyResources(this.uneMJOBOpleverJaar, "uneMJOBOpleverJaar");
            this.uneMJOBOpleverJaar.MaskInput = "{LOC}-nnnn";
            this.uneMJOBOpleverJaar.MaxValue = 3000;
            this.uneMJOBOpleverJaar.MinValue = 0;
            this.uneMJOBOpleverJaar.Name = "uneMJOBOpleverJaar";
            this.uneMJOBOpleverJaar.PromptChar = ' ';
            this.uneMJOBOpleverJaar.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.uneMJOBOpleverJaar.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.uneMJOBOpleverJaar.Value = 2014;
            // 
            // chk_Begrotingsposten
            // 
            resources.ApplyResources(this.chk_Begrotingsposten, "chk_Begrotingsposten");
            this.chk_Begrotingsposten.Name = "chk_Begrotingsposten";
            this.chk_Begrotingsposten.UseVisualStyleBackColor = true;
            // 
            // chk_OpslagenInEindtotaal
            // 
            resources.ApplyResources(this.chk_OpslagenInEindtotaal, "chk_OpslagenInEindtotaal");
            this.chk_OpslagenInEindtotaal.Name = "chk_OpslagenInEindtotaal";
            this.chk_OpslagenInEindtotaal.UseVisualStyleBackColor = true;
            // 
            // chk_Weergeventotalen
            // 
            resources.ApplyResources(this.chk_Weergeventotalen, "chk_Weergeventotalen");
            this.chk_Weergeventotalen.Name = "chk_Weergeventotalen";
            this.chk_Weergeventotalen.UseVisualStyleBackColor = true;
            // 
            // gbKostenBestand
            // 
            resources.ApplyResources(this.gbKostenBestand, "gbKostenBestand");
            this.gbKostenBestand.Controls.Add(this.uteWijzigdatum);
            this.gbKostenBestand.Controls.Add(ulWijzigdatum);
            this.gbKostenBestand.Controls.Add(ulPeildatum);
            this.gbKostenBestand.Controls.Add(this.utePeildatum);
            this.gbKostenBestand.Controls.Add(ulKostenbestand);
            this.gbKostenBestand.Controls.Add(this.txt_Kostenbestand);
            this.gbKostenBestand.Name = "gbKostenBestand";
            this.gbKostenBestand.TabStop = false;
            // 
            // uteWijzigdatum
            // 
            resources.ApplyResources(this.uteWijzigdatum, "uteWijzigdatum");
            this.uteWijzigdatum.Name = "uteWijzigdatum";
            this.uteWijzigdatum.ReadOnly = true;
            // 
            // utePeildatum
            // 
            resources.ApplyResources(this.utePeildatum, "utePeildatum");
            this.utePeildatum.Name = "utePeildatum";
            this.utePeildatum.ReadOnly = true;
            // 
            // txt_Kostenbestand
            // 
            resources.ApplyResources(this.txt_Kostenbestand, "txt_Kostenbestand");
            this.txt_Kostenbestand.Name = "txt_Kostenbestand";
            this.txt_Kostenbestand.ReadOnly = true;
            // 
            // m_btnToonRapport
            // 
            resources.ApplyResources(this.m_btnToonRapport, "m_btnToonRapport");
            this.m_btnToonRapport.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.m_btnToonRapport.Name = "m_btnToonRapport";
            this.m_btnToonRapport.UseVisualStyleBackColor = true;
            this.m_btnToonRapport.Click += new System.EventHandler(this.m_btnToonRapport_Click);
            // 
            // m_ReportViewer
            // 
            resources.ApplyResources(this.m_ReportViewer, "m_ReportViewer");
            this.m_ReportViewer.Name = "m_ReportViewer";
            this.m_ReportViewer.ServerReport.BearerToken = null;
            this.m_ReportViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            this.m_ReportViewer.ReportRefresh += new System.ComponentModel.CancelEventHandler(this.m_ReportViewer_ReportRefresh);
            // 
            // BRapportTradMjob
            // 
            this.AcceptButton = this.m_btnToonRapport;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.spl_MJOBrapport);
            this.Name = "BRapportTradMjob";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.BRapportMJOB_Load);
            this.spl_MJOBrapport.Panel1.ResumeLayout(false);
            this.spl_MJOBrapport.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spl_MJOBrapport)).EndInit();
            this.spl_MJOBrapport.ResumeLayout(false);
            this.gbMJOBParameters.ResumeLayout(false);
            this.gbMJOBParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceOMJOBJaar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneMJOBEindeExploitatieJaar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOPeriode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneMJOBOpleverJaar)).EndInit();
            this.gbKostenBestand.ResumeLayout(false);
            this.gbKostenBestand.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteWijzigdatum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utePeildatum)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
