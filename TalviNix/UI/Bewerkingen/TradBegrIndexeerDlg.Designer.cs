using System.Runtime.Versioning;
using Infragistics.Win.Misc;

namespace TalviNix.UI.Bewerkingen;

[SupportedOSPlatform("windows")]
partial class TradBegrIndexeerDlg
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Component Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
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
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(TradBegrIndexeerDlg));
        LabMasker = new System.Windows.Forms.Label();
        LabHoeveelheid = new System.Windows.Forms.Label();
        LabNorm = new System.Windows.Forms.Label();
        LabOnderaannemer = new System.Windows.Forms.Label();
        LabUurloon = new System.Windows.Forms.Label();
        LabMaterieel = new System.Windows.Forms.Label();
        unePctHoeveelheid = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        ChkNegeer = new System.Windows.Forms.CheckBox();
        ButOk = new System.Windows.Forms.Button();
        ButAnnuleren = new System.Windows.Forms.Button();
        TxtMasker = new System.Windows.Forms.TextBox();
        ComCodekolom = new System.Windows.Forms.ComboBox();
        LabCodekolom = new System.Windows.Forms.Label();
        Chkuitslgese = new System.Windows.Forms.CheckBox();
        ChkAlleenKp = new System.Windows.Forms.CheckBox();
        bucAfronden = new TalviNix.UI.Brink.BucAfronden();
        groupBox1 = new System.Windows.Forms.GroupBox();
        unePctMateriaalBruto = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        var ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
        var ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
        var ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
        var ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
        unePctUurloon = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        unePctOnderaannemer = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        unePctMaterieel = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        unePctMateriaalNetto = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        rbMatNetto = new System.Windows.Forms.RadioButton();
        rbMatBruto = new System.Windows.Forms.RadioButton();
        groupBox2 = new System.Windows.Forms.GroupBox();
        var ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
        var ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
        unePctNorm = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        groupBox3 = new System.Windows.Forms.GroupBox();
        LblToelichting = new System.Windows.Forms.Label();
        var ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
        groupBox1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)unePctHoeveelheid).BeginInit();
        ((System.ComponentModel.ISupportInitialize)unePctMateriaalBruto).BeginInit();
        ((System.ComponentModel.ISupportInitialize)unePctUurloon).BeginInit();
        ((System.ComponentModel.ISupportInitialize)unePctOnderaannemer).BeginInit();
        ((System.ComponentModel.ISupportInitialize)unePctMaterieel).BeginInit();
        ((System.ComponentModel.ISupportInitialize)unePctMateriaalNetto).BeginInit();
        groupBox2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)unePctNorm).BeginInit();
        SuspendLayout();
        // 
        // LabMasker
        // 
        resources.ApplyResources(LabMasker, "LabMasker");
        LabMasker.Name = "LabMasker";
        // 
        // LabHoeveelheid
        // 
        resources.ApplyResources(LabHoeveelheid, "LabHoeveelheid");
        LabHoeveelheid.Name = "LabHoeveelheid";
        // 
        // LabNorm
        // 
        resources.ApplyResources(LabNorm, "LabNorm");
        LabNorm.Name = "LabNorm";
        // 
        // LabOnderaannemer
        // 
        resources.ApplyResources(LabOnderaannemer, "LabOnderaannemer");
        LabOnderaannemer.Name = "LabOnderaannemer";
        // 
        // LabUurloon
        // 
        resources.ApplyResources(LabUurloon, "LabUurloon");
        LabUurloon.Name = "LabUurloon";
        // 
        // LabMaterieel
        // 
        resources.ApplyResources(LabMaterieel, "LabMaterieel");
        LabMaterieel.Name = "LabMaterieel";
        // 
        // ChkNegeer
        // 
        resources.ApplyResources(ChkNegeer, "ChkNegeer");
        ChkNegeer.Name = "ChkNegeer";
        // 
        // ButOk
        // 
        resources.ApplyResources(ButOk, "ButOk");
        ButOk.Name = "ButOk";
        ButOk.Click += ButOk_Click;
        // 
        // ButAnnuleren
        // 
        resources.ApplyResources(ButAnnuleren, "ButAnnuleren");
        ButAnnuleren.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        ButAnnuleren.Name = "ButAnnuleren";
        ButAnnuleren.Click += ButAnnuleren_Click;
        // 
        // TxtMasker
        // 
        resources.ApplyResources(TxtMasker, "TxtMasker");
        TxtMasker.Name = "TxtMasker";
        TxtMasker.TextChanged += EventStelChkNegeerIn;
        // 
        // ComCodekolom
        // 
        resources.ApplyResources(ComCodekolom, "ComCodekolom");
        ComCodekolom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        ComCodekolom.Name = "ComCodekolom";
        ComCodekolom.Sorted = true;
        ComCodekolom.SelectedIndexChanged += ComCodekolom_SelectedIndexChanged;
        // 
        // LabCodekolom
        // 
        resources.ApplyResources(LabCodekolom, "LabCodekolom");
        LabCodekolom.Name = "LabCodekolom";
        // 
        // Chkuitslgese
        // 
        resources.ApplyResources(Chkuitslgese, "Chkuitslgese");
        Chkuitslgese.Name = "Chkuitslgese";
        Chkuitslgese.CheckedChanged += Chkuitslgese_CheckedChanged;
        // 
        // ChkAlleenKp
        // 
        resources.ApplyResources(ChkAlleenKp, "ChkAlleenKp");
        ChkAlleenKp.Name = "ChkAlleenKp";
        // 
        // bucAfronden
        // 
        resources.ApplyResources(bucAfronden, "bucAfronden");
        bucAfronden.Name = "bucAfronden";
        // 
        // groupBox1
        // 
        resources.ApplyResources(groupBox1, "groupBox1");
        groupBox1.Controls.Add(ultraLabel2);
        groupBox1.Controls.Add(unePctMateriaalBruto);
        groupBox1.Controls.Add(ultraLabel5);
        groupBox1.Controls.Add(ultraLabel4);
        groupBox1.Controls.Add(ultraLabel3);
        groupBox1.Controls.Add(ultraLabel1);
        groupBox1.Controls.Add(unePctUurloon);
        groupBox1.Controls.Add(unePctOnderaannemer);
        groupBox1.Controls.Add(unePctMaterieel);
        groupBox1.Controls.Add(unePctMateriaalNetto);
        groupBox1.Controls.Add(rbMatNetto);
        groupBox1.Controls.Add(rbMatBruto);
        groupBox1.Controls.Add(LabMaterieel);
        groupBox1.Controls.Add(LabOnderaannemer);
        groupBox1.Controls.Add(LabUurloon);
        groupBox1.Name = "groupBox1";
        groupBox1.TabStop = false;
        // 
        // unePctMateriaalBruto
        // 
        resources.ApplyResources(unePctMateriaalBruto, "unePctMateriaalBruto");
        unePctMateriaalBruto.AlwaysInEditMode = true;
        unePctMateriaalBruto.FormatString = "##0.00#";
        unePctMateriaalBruto.MaskInput = "{LOC}-nnn.nn";
        unePctMateriaalBruto.MaxValue = 100D;
        unePctMateriaalBruto.MinValue = -100D;
        unePctMateriaalBruto.Name = "unePctMateriaalBruto";
        unePctMateriaalBruto.Nullable = true;
        unePctMateriaalBruto.NullText = "0.00";
        unePctMateriaalBruto.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        unePctMateriaalBruto.PromptChar = ' ';
        unePctMateriaalBruto.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.Block;
        unePctMateriaalBruto.TextRenderingMode = Infragistics.Win.TextRenderingMode.ClearTypeGridFit;
        unePctMateriaalBruto.UseAppStyling = false;
        // 
        // ultraLabel5
        // 
        resources.ApplyResources(ultraLabel5, "ultraLabel5");
        ultraLabel5.Name = "ultraLabel5";
        // 
        // ultraLabel3
        // 
        resources.ApplyResources(ultraLabel3, "ultraLabel3");
        ultraLabel3.Name = "ultraLabel3";
        // 
        // ultraLabel4
        // 
        resources.ApplyResources(ultraLabel4, "ultraLabel4");
        ultraLabel4.Name = "ultraLabel4";
        // 
        // ultraLabel1
        // 
        resources.ApplyResources(ultraLabel1, "ultraLabel1");
        ultraLabel1.Name = "ultraLabel1";
        // 
        // unePctUurloon
        // 
        resources.ApplyResources(unePctUurloon, "unePctUurloon");
        unePctUurloon.AlwaysInEditMode = true;
        unePctUurloon.FormatString = "##0.00#";
        unePctUurloon.MaskInput = "{LOC}-nnn.nn";
        unePctUurloon.MaxValue = 100D;
        unePctUurloon.MinValue = -100D;
        unePctUurloon.Name = "unePctUurloon";
        unePctUurloon.Nullable = true;
        unePctUurloon.NullText = "0.00";
        unePctUurloon.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        unePctUurloon.PromptChar = ' ';
        unePctUurloon.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.Block;
        unePctUurloon.TextRenderingMode = Infragistics.Win.TextRenderingMode.ClearTypeGridFit;
        unePctUurloon.UseAppStyling = false;
        // 
        // unePctOnderaannemer
        // 
        resources.ApplyResources(unePctOnderaannemer, "unePctOnderaannemer");
        unePctOnderaannemer.AlwaysInEditMode = true;
        unePctOnderaannemer.FormatString = "##0.00#";
        unePctOnderaannemer.MaskInput = "{LOC}-nnn.nn";
        unePctOnderaannemer.MaxValue = 100D;
        unePctOnderaannemer.MinValue = -100D;
        unePctOnderaannemer.Name = "unePctOnderaannemer";
        unePctOnderaannemer.Nullable = true;
        unePctOnderaannemer.NullText = "0.00";
        unePctOnderaannemer.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        unePctOnderaannemer.PromptChar = ' ';
        unePctOnderaannemer.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.Block;
        unePctOnderaannemer.TextRenderingMode = Infragistics.Win.TextRenderingMode.ClearTypeGridFit;
        unePctOnderaannemer.UseAppStyling = false;
        // 
        // unePctMaterieel
        // 
        resources.ApplyResources(unePctMaterieel, "unePctMaterieel");
        unePctMaterieel.AlwaysInEditMode = true;
        unePctMaterieel.FormatString = "##0.00#";
        unePctMaterieel.MaskInput = "{LOC}-nnn.nn";
        unePctMaterieel.MaxValue = 100D;
        unePctMaterieel.MinValue = -100D;
        unePctMaterieel.Name = "unePctMaterieel";
        unePctMaterieel.Nullable = true;
        unePctMaterieel.NullText = "0.00";
        unePctMaterieel.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        unePctMaterieel.PromptChar = ' ';
        unePctMaterieel.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.Block;
        unePctMaterieel.TextRenderingMode = Infragistics.Win.TextRenderingMode.ClearTypeGridFit;
        unePctMaterieel.UseAppStyling = false;
        // 
        // unePctMateriaalNetto
        // 
        resources.ApplyResources(unePctMateriaalNetto, "unePctMateriaalNetto");
        unePctMateriaalNetto.AlwaysInEditMode = true;
        unePctMateriaalNetto.FormatString = "##0.00#";
        unePctMateriaalNetto.MaskInput = "{LOC}-nnn.nn";
        unePctMateriaalNetto.MaxValue = 100D;
        unePctMateriaalNetto.MinValue = -100D;
        unePctMateriaalNetto.Name = "unePctMateriaalNetto";
        unePctMateriaalNetto.Nullable = true;
        unePctMateriaalNetto.NullText = "0.00";
        unePctMateriaalNetto.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        unePctMateriaalNetto.PromptChar = ' ';
        unePctMateriaalNetto.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.Block;
        unePctMateriaalNetto.TextRenderingMode = Infragistics.Win.TextRenderingMode.ClearTypeGridFit;
        unePctMateriaalNetto.UseAppStyling = false;
        // 
        // rbMatNetto
        // 
        resources.ApplyResources(rbMatNetto, "rbMatNetto");
        rbMatNetto.Checked = true;
        rbMatNetto.Name = "rbMatNetto";
        rbMatNetto.TabStop = true;
        rbMatNetto.UseVisualStyleBackColor = true;
        rbMatNetto.CheckedChanged += rbMateriaal_CheckedChanged;
        // 
        // rbMatBruto
        // 
        resources.ApplyResources(rbMatBruto, "rbMatBruto");
        rbMatBruto.Name = "rbMatBruto";
        rbMatBruto.UseVisualStyleBackColor = true;
        rbMatBruto.CheckedChanged += rbMateriaal_CheckedChanged;
        // 
        // groupBox2
        // 
        resources.ApplyResources(groupBox2, "groupBox2");
        groupBox2.Controls.Add(ultraLabel7);
        groupBox2.Controls.Add(ultraLabel6);
        groupBox2.Controls.Add(LabNorm);
        groupBox2.Controls.Add(LabHoeveelheid);
        groupBox2.Controls.Add(unePctHoeveelheid);
        groupBox2.Controls.Add(unePctNorm);
        groupBox2.Name = "groupBox2";
        groupBox2.TabStop = false;
        // 
        // ultraLabel7
        // 
        resources.ApplyResources(ultraLabel7, "ultraLabel7");
        ultraLabel7.Name = "ultraLabel7";
        // 
        // ultraLabel6
        // 
        resources.ApplyResources(ultraLabel6, "ultraLabel6");
        ultraLabel6.Name = "ultraLabel6";
        // 
        // unePctHoeveelheid
        // 
        resources.ApplyResources(unePctHoeveelheid, "unePctHoeveelheid");
        unePctHoeveelheid.AlwaysInEditMode = true;
        unePctHoeveelheid.FormatString = "##0.00#";
        unePctHoeveelheid.MaskInput = "{LOC}-nnn.nn";
        unePctHoeveelheid.MaxValue = 100D;
        unePctHoeveelheid.MinValue = -100D;
        unePctHoeveelheid.Name = "unePctHoeveelheid";
        unePctHoeveelheid.Nullable = true;
        unePctHoeveelheid.NullText = "0.00";
        unePctHoeveelheid.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        unePctHoeveelheid.PromptChar = ' ';
        unePctHoeveelheid.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.Block;
        unePctHoeveelheid.TextRenderingMode = Infragistics.Win.TextRenderingMode.ClearTypeGridFit;
        unePctHoeveelheid.UseAppStyling = false;
        // 
        // unePctNorm
        // 
        resources.ApplyResources(unePctNorm, "unePctNorm");
        unePctNorm.AlwaysInEditMode = true;
        unePctNorm.FormatString = "##0.00#";
        unePctNorm.MaskInput = "{LOC}-nnn.nn";
        unePctNorm.MaxValue = 100D;
        unePctNorm.MinValue = -100D;
        unePctNorm.Name = "unePctNorm";
        unePctNorm.Nullable = true;
        unePctNorm.NullText = "0.00";
        unePctNorm.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        unePctNorm.PromptChar = ' ';
        unePctNorm.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.Block;
        unePctNorm.TextRenderingMode = Infragistics.Win.TextRenderingMode.ClearTypeGridFit;
        unePctNorm.UseAppStyling = false;
        // 
        // groupBox3
        // 
        resources.ApplyResources(groupBox3, "groupBox3");
        groupBox3.Name = "groupBox3";
        groupBox3.TabStop = false;
        // 
        // LblToelichting
        // 
        resources.ApplyResources(LblToelichting, "LblToelichting");
        LblToelichting.Name = "LblToelichting";
        // 
        // ultraLabel2
        // 
        resources.ApplyResources(ultraLabel2, "ultraLabel2");
        ultraLabel2.Name = "ultraLabel2";
        // 
        // TradBegrIndexeerDlg
        // 
        AcceptButton = ButOk;
        resources.ApplyResources(this, "$this");
        CancelButton = ButAnnuleren;
        Controls.Add(LblToelichting);
        Controls.Add(ChkAlleenKp);
        Controls.Add(Chkuitslgese);
        Controls.Add(LabCodekolom);
        Controls.Add(ComCodekolom);
        Controls.Add(ButAnnuleren);
        Controls.Add(ButOk);
        Controls.Add(ChkNegeer);
        Controls.Add(TxtMasker);
        Controls.Add(LabMasker);
        Controls.Add(groupBox1);
        Controls.Add(groupBox2);
        Controls.Add(groupBox3);
        Controls.Add(bucAfronden);
        Name = "TradBegrIndexeerDlg";
        Load += TradBegrIndexeer_Load;
        groupBox1.ResumeLayout(false);
        groupBox1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)unePctHoeveelheid).EndInit();
        ((System.ComponentModel.ISupportInitialize)unePctMateriaalBruto).EndInit();
        ((System.ComponentModel.ISupportInitialize)unePctUurloon).EndInit();
        ((System.ComponentModel.ISupportInitialize)unePctOnderaannemer).EndInit();
        ((System.ComponentModel.ISupportInitialize)unePctMaterieel).EndInit();
        ((System.ComponentModel.ISupportInitialize)unePctMateriaalNetto).EndInit();
        groupBox2.ResumeLayout(false);
        groupBox2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)unePctNorm).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label LabMasker;
    private System.Windows.Forms.Label LabHoeveelheid;
    private System.Windows.Forms.Label LabNorm;
    private System.Windows.Forms.Label LabOnderaannemer;
    private System.Windows.Forms.Label LabUurloon;
    private System.Windows.Forms.Label LabMaterieel;
    private Infragistics.Win.UltraWinEditors.UltraNumericEditor unePctHoeveelheid;
    private System.Windows.Forms.CheckBox ChkNegeer;
    private System.Windows.Forms.Button ButOk;
    private System.Windows.Forms.Button ButAnnuleren;
    private System.Windows.Forms.TextBox TxtMasker;
    private System.Windows.Forms.ComboBox ComCodekolom;
    private System.Windows.Forms.Label LabCodekolom;
    private System.Windows.Forms.CheckBox Chkuitslgese;
    private System.Windows.Forms.CheckBox ChkAlleenKp;
    private Brink.BucAfronden bucAfronden;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.RadioButton rbMatNetto;
    private System.Windows.Forms.RadioButton rbMatBruto;
    private Infragistics.Win.UltraWinEditors.UltraNumericEditor unePctUurloon;
    private Infragistics.Win.UltraWinEditors.UltraNumericEditor unePctOnderaannemer;
    private Infragistics.Win.UltraWinEditors.UltraNumericEditor unePctMaterieel;
    private Infragistics.Win.UltraWinEditors.UltraNumericEditor unePctNorm;
    private Infragistics.Win.UltraWinEditors.UltraNumericEditor unePctMateriaalNetto;
    private System.Windows.Forms.Label LblToelichting;
    private Infragistics.Win.UltraWinEditors.UltraNumericEditor unePctMateriaalBruto;
}
