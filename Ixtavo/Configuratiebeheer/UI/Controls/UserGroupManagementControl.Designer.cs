namespace Ixtavo.Configuratiebeheer.UI.Controls;

using System.ComponentModel;
using System.Windows.Forms;

partial class UserGroupManagementControl
{
  /// <summary> 
  /// Required designer variable.
  /// </summary>
  private System.ComponentModel.IContainer components = null;
  private Infragistics.Win.UltraWinGrid.UltraGrid m_userGrid;

  /// <summary> 
  /// Clean up any resources being used.
  /// </summary>
  /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
  protected override void Dispose(bool disposing)
  {
    if(disposing && (components != null))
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
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserGroupManagementControl));
    this.m_userGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
    ((System.ComponentModel.ISupportInitialize)(this.m_userGrid)).BeginInit();
    this.SuspendLayout();
    // 
    // m_userGrid
    // 
    resources.ApplyResources(this.m_userGrid, "m_userGrid");
    this.m_userGrid.Name = "m_userGrid";
    this.m_userGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.m_userGrid_InitializeLayout);
    this.m_userGrid.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.m_UserGrid_InitializeRow);
    // 
    // UserGroupManagementControl
    // 
    resources.ApplyResources(this, "$this");
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.BackColor = System.Drawing.SystemColors.ActiveCaption;
    this.Controls.Add(this.m_userGrid);
    this.Name = "UserGroupManagementControl";
    ((System.ComponentModel.ISupportInitialize)(this.m_userGrid)).EndInit();
    this.ResumeLayout(false);

  }
  #endregion
}
