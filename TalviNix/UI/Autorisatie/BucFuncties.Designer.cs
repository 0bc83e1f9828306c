#region Auto Generated Code

namespace TalviNix.UI.Autorisatie
{
  partial class BucFuncties
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.ListView m_lstFuncties;
    private System.Windows.Forms.ColumnHeader m_clmFunctie;
    private System.Windows.Forms.ColumnHeader m_clmOmschrijving;
    private System.Windows.Forms.ImageList imageList1;
    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.m_lstFuncties = new System.Windows.Forms.ListView();
      this.m_clmFunctie = new System.Windows.Forms.ColumnHeader();
      this.m_clmOmschrijving = new System.Windows.Forms.ColumnHeader();
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.SuspendLayout();
      // 
      // m_lstFuncties
      // 
      this.m_lstFuncties.CheckBoxes = true;
      this.m_lstFuncties.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_clmFunctie,
            this.m_clmOmschrijving});
      this.m_lstFuncties.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_lstFuncties.FullRowSelect = true;
      this.m_lstFuncties.LargeImageList = this.imageList1;
      this.m_lstFuncties.Location = new System.Drawing.Point(0, 0);
      this.m_lstFuncties.Name = "m_lstFuncties";
      this.m_lstFuncties.Size = new System.Drawing.Size(609, 301);
      this.m_lstFuncties.SmallImageList = this.imageList1;
      this.m_lstFuncties.TabIndex = 0;
      this.m_lstFuncties.UseCompatibleStateImageBehavior = false;
      this.m_lstFuncties.View = System.Windows.Forms.View.Details;
      // 
      // m_clmFunctie
      // 
      this.m_clmFunctie.Text = "";
      this.m_clmFunctie.Width = 200;
      // 
      // m_clmOmschrijving
      // 
      this.m_clmOmschrijving.Text = "";
      this.m_clmOmschrijving.Width = 400;
      // 
      // imageList1
      // 
      this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
      this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
      this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // BucFuncties
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.Control;
      this.Controls.Add(this.m_lstFuncties);
      this.Name = "BucFuncties";
      this.Size = new System.Drawing.Size(609, 301);
      this.ResumeLayout(false);

    }

    #endregion


  }
}
#endregion
