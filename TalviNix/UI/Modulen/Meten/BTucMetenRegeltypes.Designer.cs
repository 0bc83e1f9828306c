namespace TalviNix.UI.Modulen.Meten
{
  public partial class BTucMetenRegeltypes
  {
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

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BTucMetenRegeltypes));
      this.m_labelElementen = new System.Windows.Forms.Label();
      this.m_labelRekenregels = new System.Windows.Forms.Label();
      this.m_buttonTot = new System.Windows.Forms.Button();
      this.m_buttonEltNiv1 = new System.Windows.Forms.Button();
      this.m_buttonEltNiv2 = new System.Windows.Forms.Button();
      this.m_buttonRknVlp = new System.Windows.Forms.Button();
      this.m_buttonRknInv = new System.Windows.Forms.Button();
      this.m_ButtonEltNiv3 = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // m_labelElementen
      // 
      this.m_labelElementen.BackColor = System.Drawing.SystemColors.Control;
      this.m_labelElementen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      resources.ApplyResources(this.m_labelElementen, "m_labelElementen");
      this.m_labelElementen.Name = "m_labelElementen";
      // 
      // m_labelRekenregels
      // 
      this.m_labelRekenregels.BackColor = System.Drawing.SystemColors.Control;
      this.m_labelRekenregels.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      resources.ApplyResources(this.m_labelRekenregels, "m_labelRekenregels");
      this.m_labelRekenregels.Name = "m_labelRekenregels";
      // 
      // m_buttonTot
      // 
      this.m_buttonTot.BackColor = System.Drawing.SystemColors.Control;
      resources.ApplyResources(this.m_buttonTot, "m_buttonTot");
      this.m_buttonTot.Name = "m_buttonTot";
      this.m_buttonTot.Tag = "elttot";
      this.m_buttonTot.UseVisualStyleBackColor = false;
      this.m_buttonTot.Click += new System.EventHandler(this.m_button_Click);
      // 
      // m_buttonEltNiv1
      // 
      this.m_buttonEltNiv1.BackColor = System.Drawing.SystemColors.Control;
      resources.ApplyResources(this.m_buttonEltNiv1, "m_buttonEltNiv1");
      this.m_buttonEltNiv1.Name = "m_buttonEltNiv1";
      this.m_buttonEltNiv1.Tag = "eltniv1";
      this.m_buttonEltNiv1.UseVisualStyleBackColor = false;
      this.m_buttonEltNiv1.Click += new System.EventHandler(this.m_button_Click);
      // 
      // m_buttonEltNiv2
      // 
      this.m_buttonEltNiv2.BackColor = System.Drawing.SystemColors.Control;
      resources.ApplyResources(this.m_buttonEltNiv2, "m_buttonEltNiv2");
      this.m_buttonEltNiv2.Name = "m_buttonEltNiv2";
      this.m_buttonEltNiv2.Tag = "eltniv2";
      this.m_buttonEltNiv2.UseVisualStyleBackColor = false;
      this.m_buttonEltNiv2.Click += new System.EventHandler(this.m_button_Click);
      // 
      // m_buttonRknVlp
      // 
      this.m_buttonRknVlp.BackColor = System.Drawing.SystemColors.Control;
      resources.ApplyResources(this.m_buttonRknVlp, "m_buttonRknVlp");
      this.m_buttonRknVlp.Name = "m_buttonRknVlp";
      this.m_buttonRknVlp.Tag = "rknvlp";
      this.m_buttonRknVlp.UseVisualStyleBackColor = false;
      this.m_buttonRknVlp.Click += new System.EventHandler(this.m_button_Click);
      // 
      // m_buttonRknInv
      // 
      this.m_buttonRknInv.BackColor = System.Drawing.SystemColors.Control;
      resources.ApplyResources(this.m_buttonRknInv, "m_buttonRknInv");
      this.m_buttonRknInv.Name = "m_buttonRknInv";
      this.m_buttonRknInv.Tag = "rkninv";
      this.m_buttonRknInv.UseVisualStyleBackColor = false;
      this.m_buttonRknInv.Click += new System.EventHandler(this.m_button_Click);
      // 
      // m_ButtonEltNiv3
      // 
      this.m_ButtonEltNiv3.BackColor = System.Drawing.SystemColors.Control;
      resources.ApplyResources(this.m_ButtonEltNiv3, "m_ButtonEltNiv3");
      this.m_ButtonEltNiv3.Name = "m_ButtonEltNiv3";
      this.m_ButtonEltNiv3.Tag = "eltniv3";
      this.m_ButtonEltNiv3.UseVisualStyleBackColor = false;
      this.m_ButtonEltNiv3.Click += new System.EventHandler(this.m_button_Click);
      // 
      // BTucMetenRegeltypes
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.Controls.Add(this.m_ButtonEltNiv3);
      this.Controls.Add(this.m_buttonEltNiv2);
      this.Controls.Add(this.m_buttonEltNiv1);
      this.Controls.Add(this.m_buttonRknInv);
      this.Controls.Add(this.m_buttonRknVlp);
      this.Controls.Add(this.m_buttonTot);
      this.Controls.Add(this.m_labelRekenregels);
      this.Controls.Add(this.m_labelElementen);
      this.Name = "BTucMetenRegeltypes";
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Label m_labelElementen;
    private System.Windows.Forms.Label m_labelRekenregels;
    private System.Windows.Forms.Button m_buttonTot;
    private System.Windows.Forms.Button m_buttonEltNiv1;
    private System.Windows.Forms.Button m_buttonEltNiv2;
    private System.Windows.Forms.Button m_buttonRknVlp;
    private System.Windows.Forms.Button m_buttonRknInv;
    private System.Windows.Forms.Button m_ButtonEltNiv3;
  }
}
