namespace TalviNix.UI.Modulen.Offertespiegel
{
  public partial class BPrintOfferteOverzichtDlg
  {
    /// <summary>
    /// Verplichte ontwerpervariabele.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.ComboBox m_cbxOpmaak;
    private System.Windows.Forms.RadioButton m_rbtAndereOpmaak;
    private System.Windows.Forms.RadioButton m_rbtHuidigeOpmaak;
    private System.Windows.Forms.CheckBox m_cbxNietGedektotaalOpnemen;
    private System.Windows.Forms.Label lblKopvoetbestand;
    private System.Windows.Forms.ComboBox cbxKopvoetbestand;
    private System.Windows.Forms.GroupBox m_gbPrinter;
    private Infragistics.Win.Misc.UltraButton printerKiesPrinter;
    private System.Windows.Forms.Label m_lblPrinterNaam;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Vereiste methode voor Designerondersteuning.
    /// Wijzig de inhoud van deze methode niet met de code-editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BPrintOfferteOverzichtDlg));
      this.m_cbxOpmaak = new System.Windows.Forms.ComboBox();
      this.m_rbtAndereOpmaak = new System.Windows.Forms.RadioButton();
      this.m_rbtHuidigeOpmaak = new System.Windows.Forms.RadioButton();
      this.m_cbxNietGedektotaalOpnemen = new System.Windows.Forms.CheckBox();
      this.lblKopvoetbestand = new System.Windows.Forms.Label();
      this.cbxKopvoetbestand = new System.Windows.Forms.ComboBox();
      this.m_gbPrinter = new System.Windows.Forms.GroupBox();
      this.printerKiesPrinter = new Infragistics.Win.Misc.UltraButton();
      this.m_lblPrinterNaam = new System.Windows.Forms.Label();
      this.m_gbPrinter.SuspendLayout();
      this.SuspendLayout();
      // 
      // cm_Ok
      // 
      resources.ApplyResources(this.cm_Ok, "cm_Ok");
      this.cm_Ok.Click += new System.EventHandler(this.cm_AfdrukkenOk_Click);
      // 
      // cm_Cancel
      // 
      resources.ApplyResources(this.cm_Cancel, "cm_Cancel");
      // 
      // m_cbxOpmaak
      // 
      resources.ApplyResources(this.m_cbxOpmaak, "m_cbxOpmaak");
      this.m_cbxOpmaak.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.m_cbxOpmaak.FormattingEnabled = true;
      this.m_cbxOpmaak.Name = "m_cbxOpmaak";
      // 
      // m_rbtAndereOpmaak
      // 
      resources.ApplyResources(this.m_rbtAndereOpmaak, "m_rbtAndereOpmaak");
      this.m_rbtAndereOpmaak.Name = "m_rbtAndereOpmaak";
      this.m_rbtAndereOpmaak.TabStop = true;
      this.m_rbtAndereOpmaak.UseVisualStyleBackColor = true;
      // 
      // m_rbtHuidigeOpmaak
      // 
      resources.ApplyResources(this.m_rbtHuidigeOpmaak, "m_rbtHuidigeOpmaak");
      this.m_rbtHuidigeOpmaak.Checked = true;
      this.m_rbtHuidigeOpmaak.Name = "m_rbtHuidigeOpmaak";
      this.m_rbtHuidigeOpmaak.TabStop = true;
      this.m_rbtHuidigeOpmaak.UseVisualStyleBackColor = true;
      // 
      // m_cbxNietGedektotaalOpnemen
      // 
      resources.ApplyResources(this.m_cbxNietGedektotaalOpnemen, "m_cbxNietGedektotaalOpnemen");
      this.m_cbxNietGedektotaalOpnemen.Name = "m_cbxNietGedektotaalOpnemen";
      this.m_cbxNietGedektotaalOpnemen.UseVisualStyleBackColor = true;
      // 
      // lblKopvoetbestand
      // 
      resources.ApplyResources(this.lblKopvoetbestand, "lblKopvoetbestand");
      this.lblKopvoetbestand.Name = "lblKopvoetbestand";
      // 
      // cbxKopvoetbestand
      // 
      resources.ApplyResources(this.cbxKopvoetbestand, "cbxKopvoetbestand");
      this.cbxKopvoetbestand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxKopvoetbestand.FormattingEnabled = true;
      this.cbxKopvoetbestand.Name = "cbxKopvoetbestand";
      // 
      // m_gbPrinter
      // 
      resources.ApplyResources(this.m_gbPrinter, "m_gbPrinter");
      this.m_gbPrinter.Controls.Add(this.printerKiesPrinter);
      this.m_gbPrinter.Controls.Add(this.m_lblPrinterNaam);
      this.m_gbPrinter.Name = "m_gbPrinter";
      this.m_gbPrinter.TabStop = false;
      // 
      // printerKiesPrinter
      // 
      resources.ApplyResources(this.printerKiesPrinter, "printerKiesPrinter");
      this.printerKiesPrinter.Name = "printerKiesPrinter";
      this.printerKiesPrinter.Click += new System.EventHandler(this.PrinterKiesPrinter_Click);
      // 
      // m_lblPrinterNaam
      // 
      resources.ApplyResources(this.m_lblPrinterNaam, "m_lblPrinterNaam");
      this.m_lblPrinterNaam.Name = "m_lblPrinterNaam";
      // 
      // BPrintOfferteOverzichtDlg
      // 
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.m_gbPrinter);
      this.Controls.Add(this.lblKopvoetbestand);
      this.Controls.Add(this.cbxKopvoetbestand);
      this.Controls.Add(this.m_cbxOpmaak);
      this.Controls.Add(this.m_rbtAndereOpmaak);
      this.Controls.Add(this.m_rbtHuidigeOpmaak);
      this.Controls.Add(this.m_cbxNietGedektotaalOpnemen);
      this.Name = "BPrintOfferteOverzichtDlg";
      this.Controls.SetChildIndex(this.cm_Ok, 0);
      this.Controls.SetChildIndex(this.cm_Cancel, 0);
      this.Controls.SetChildIndex(this.m_cbxNietGedektotaalOpnemen, 0);
      this.Controls.SetChildIndex(this.m_rbtHuidigeOpmaak, 0);
      this.Controls.SetChildIndex(this.m_rbtAndereOpmaak, 0);
      this.Controls.SetChildIndex(this.m_cbxOpmaak, 0);
      this.Controls.SetChildIndex(this.cbxKopvoetbestand, 0);
      this.Controls.SetChildIndex(this.lblKopvoetbestand, 0);
      this.Controls.SetChildIndex(this.m_gbPrinter, 0);
      this.m_gbPrinter.ResumeLayout(false);
      this.m_gbPrinter.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
