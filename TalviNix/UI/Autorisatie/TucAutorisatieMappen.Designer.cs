#region Auto Generated Code

namespace TalviNix.UI.Autorisatie
{
  partial class TucAutorisatieMappen
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.Label m_lblMapsoort;
    private System.Windows.Forms.ComboBox m_cbxMapsoort;
    private System.Windows.Forms.ListBox m_lvMappen;
    private System.Windows.Forms.Label m_lblMappen;
    private System.Windows.Forms.Button m_btnToevoegen;
    private System.Windows.Forms.Button m_btnVerwijderen;
    private System.Windows.Forms.Button m_btnWijzigen;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TucAutorisatieMappen));
      this.m_btnWijzigen = new System.Windows.Forms.Button();
      this.m_btnVerwijderen = new System.Windows.Forms.Button();
      this.m_btnToevoegen = new System.Windows.Forms.Button();
      this.m_lvMappen = new System.Windows.Forms.ListBox();
      this.m_cbxMapsoort = new System.Windows.Forms.ComboBox();
      this.m_lblMappen = new System.Windows.Forms.Label();
      this.m_lblMapsoort = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // m_btnWijzigen
      // 
      resources.ApplyResources(this.m_btnWijzigen, "m_btnWijzigen");
      this.m_btnWijzigen.Name = "m_btnWijzigen";
      this.m_btnWijzigen.UseVisualStyleBackColor = true;
      this.m_btnWijzigen.Click += new System.EventHandler(this.m_btnWijzigen_Click);
      // 
      // m_btnVerwijderen
      // 
      resources.ApplyResources(this.m_btnVerwijderen, "m_btnVerwijderen");
      this.m_btnVerwijderen.Name = "m_btnVerwijderen";
      this.m_btnVerwijderen.UseVisualStyleBackColor = true;
      this.m_btnVerwijderen.Click += new System.EventHandler(this.m_btnVerwijderen_Click);
      // 
      // m_btnToevoegen
      // 
      resources.ApplyResources(this.m_btnToevoegen, "m_btnToevoegen");
      this.m_btnToevoegen.Name = "m_btnToevoegen";
      this.m_btnToevoegen.UseVisualStyleBackColor = true;
      this.m_btnToevoegen.Click += new System.EventHandler(this.m_btnToevoegen_Click);
      // 
      // m_lvMappen
      // 
      resources.ApplyResources(this.m_lvMappen, "m_lvMappen");
      this.m_lvMappen.FormattingEnabled = true;
      this.m_lvMappen.Name = "m_lvMappen";
      this.m_lvMappen.Sorted = true;
      // 
      // m_cbxMapsoort
      // 
      resources.ApplyResources(this.m_cbxMapsoort, "m_cbxMapsoort");
      this.m_cbxMapsoort.FormattingEnabled = true;
      this.m_cbxMapsoort.Name = "m_cbxMapsoort";
      this.m_cbxMapsoort.SelectedIndexChanged += new System.EventHandler(this.m_cbxMapsoort_SelectedIndexChanged);
      // 
      // m_lblMappen
      // 
      resources.ApplyResources(this.m_lblMappen, "m_lblMappen");
      this.m_lblMappen.Name = "m_lblMappen";
      // 
      // m_lblMapsoort
      // 
      resources.ApplyResources(this.m_lblMapsoort, "m_lblMapsoort");
      this.m_lblMapsoort.Name = "m_lblMapsoort";
      // 
      // TucAutorisatieMappen
      // 
      resources.ApplyResources(this, "$this");
      this.BackColor = System.Drawing.Color.Transparent;
      this.Controls.Add(this.m_btnWijzigen);
      this.Controls.Add(this.m_btnVerwijderen);
      this.Controls.Add(this.m_btnToevoegen);
      this.Controls.Add(this.m_lvMappen);
      this.Controls.Add(this.m_cbxMapsoort);
      this.Controls.Add(this.m_lblMappen);
      this.Controls.Add(this.m_lblMapsoort);
      this.Name = "TucAutorisatieMappen";
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
#endregion
