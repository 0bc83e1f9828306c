namespace TalviNix.UI.Modulen.Admi
{
  partial class AdmiBegrDlg
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdmiBegrDlg));
      this.m_btnAdmiCode = new System.Windows.Forms.Button();
      this.m_txbAdmiCode = new System.Windows.Forms.TextBox();
      this.m_lblMasker = new System.Windows.Forms.Label();
      this.m_txbMasker = new System.Windows.Forms.TextBox();
      this.m_btnOk = new System.Windows.Forms.Button();
      this.m_btnCancel = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // m_btnAdmiCode
      // 
      resources.ApplyResources(this.m_btnAdmiCode, "m_btnAdmiCode");
      this.m_btnAdmiCode.Name = "m_btnAdmiCode";
      this.m_btnAdmiCode.UseVisualStyleBackColor = true;
      this.m_btnAdmiCode.Click += new System.EventHandler(this.m_btnAdmiCode_click);
      // 
      // m_txbAdmiCode
      // 
      resources.ApplyResources(this.m_txbAdmiCode, "m_txbAdmiCode");
      this.m_txbAdmiCode.Name = "m_txbAdmiCode";
      this.m_txbAdmiCode.ReadOnly = true;
      // 
      // m_lblMasker
      // 
      resources.ApplyResources(this.m_lblMasker, "m_lblMasker");
      this.m_lblMasker.Name = "m_lblMasker";
      // 
      // m_txbMasker
      // 
      resources.ApplyResources(this.m_txbMasker, "m_txbMasker");
      this.m_txbMasker.Name = "m_txbMasker";
      // 
      // m_btnOk
      // 
      resources.ApplyResources(this.m_btnOk, "m_btnOk");
      this.m_btnOk.Name = "m_btnOk";
      this.m_btnOk.UseVisualStyleBackColor = true;
      this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
      // 
      // m_btnCancel
      // 
      resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
      this.m_btnCancel.Name = "m_btnCancel";
      this.m_btnCancel.UseVisualStyleBackColor = true;
      this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
      // 
      // AdmiBegrDlg
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.m_btnCancel);
      this.Controls.Add(this.m_btnOk);
      this.Controls.Add(this.m_txbMasker);
      this.Controls.Add(this.m_lblMasker);
      this.Controls.Add(this.m_txbAdmiCode);
      this.Controls.Add(this.m_btnAdmiCode);
      this.Name = "AdmiBegrDlg";
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Button m_btnAdmiCode;
    private System.Windows.Forms.TextBox m_txbAdmiCode;
    private System.Windows.Forms.Label m_lblMasker;
    private System.Windows.Forms.TextBox m_txbMasker;
    private System.Windows.Forms.Button m_btnOk;
    private System.Windows.Forms.Button m_btnCancel;
  }
}
