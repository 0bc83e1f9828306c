using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;

namespace TalviNix.Configuratiebeheer.UI.Controls
{
    partial class ctlSqlBeheerServers
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param Name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("SqlServer");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ServerToevoegen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ServerDisconnect");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ServerVerbinden");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ServerToevoegen");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ServerDisconnect");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ServerVerbinden");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode1 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlSqlBeheerServers));
            this.SqlServerToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.ctlSqlBeheerServers_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.utvSqlServer = new Infragistics.Win.UltraWinTree.UltraTree();
            this._ctlSqlBeheerServers_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ctlSqlBeheerServers_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ctlSqlBeheerServers_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ctlSqlBeheerServers_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.SqlServerToolbarsManager)).BeginInit();
            this.ctlSqlBeheerServers_Fill_Panel.ClientArea.SuspendLayout();
            this.ctlSqlBeheerServers_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utvSqlServer)).BeginInit();
            this.SuspendLayout();
            // 
            // SqlServerToolbarsManager
            // 
            this.SqlServerToolbarsManager.DesignerFlags = 1;
            this.SqlServerToolbarsManager.DockWithinContainer = this;
            this.SqlServerToolbarsManager.LockToolbars = true;
            this.SqlServerToolbarsManager.MdiMergeable = false;
            this.SqlServerToolbarsManager.RuntimeCustomizationOptions = RuntimeCustomizationOptions.None;
            this.SqlServerToolbarsManager.ShowFullMenusDelay = 500;
            this.SqlServerToolbarsManager.ShowQuickCustomizeButton = false;
            this.SqlServerToolbarsManager.Style = ToolbarStyle.Office2013;
            this.SqlServerToolbarsManager.TextRenderingMode = TextRenderingMode.GDI;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            buttonTool3.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3});
            ultraToolbar1.Text = "SqlServer";
            this.SqlServerToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            buttonTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance1;
            buttonTool4.SharedPropsInternal.Caption = "Toevoegen server";
            buttonTool4.SharedPropsInternal.ShowInCustomizer = false;
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            buttonTool5.SharedPropsInternal.AppearancesLarge.Appearance = appearance2;
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            buttonTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
            buttonTool5.SharedPropsInternal.Caption = "Verwijderen server";
            buttonTool5.SharedPropsInternal.ShowInCustomizer = false;
            appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
            buttonTool6.SharedPropsInternal.AppearancesLarge.Appearance = appearance4;
            appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
            buttonTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
            buttonTool6.SharedPropsInternal.Caption = "Server verbinden";
            this.SqlServerToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            buttonTool5,
            buttonTool6});
            this.SqlServerToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.SqlServerToolbarsManager_ToolClick);
            // 
            // ctlSqlBeheerServers_Fill_Panel
            // 
            // 
            // ctlSqlBeheerServers_Fill_Panel.ClientArea
            // 
            this.ctlSqlBeheerServers_Fill_Panel.ClientArea.Controls.Add(this.utvSqlServer);
            this.ctlSqlBeheerServers_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlSqlBeheerServers_Fill_Panel.Location = new System.Drawing.Point(0, 24);
            this.ctlSqlBeheerServers_Fill_Panel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ctlSqlBeheerServers_Fill_Panel.Name = "ctlSqlBeheerServers_Fill_Panel";
            this.ctlSqlBeheerServers_Fill_Panel.Size = new System.Drawing.Size(298, 262);
            this.ctlSqlBeheerServers_Fill_Panel.TabIndex = 0;
            // 
            // utvSqlServer
            // 
            this.utvSqlServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utvSqlServer.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.utvSqlServer.Location = new System.Drawing.Point(0, 0);
            this.utvSqlServer.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.utvSqlServer.Name = "utvSqlServer";
            this.utvSqlServer.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            ultraTreeNode1.Key = "SqlServers";
            ultraTreeNode1.LeftImages.Add(((object)(resources.GetObject("ultraTreeNode1.LeftImages"))));
            ultraTreeNode1.Text = "Sql Server";
            this.utvSqlServer.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode1});
            this.utvSqlServer.Size = new System.Drawing.Size(298, 262);
            this.utvSqlServer.TabIndex = 0;
            this.utvSqlServer.TextRenderingMode = TextRenderingMode.GDI;
            this.utvSqlServer.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.utvSqlServer_AfterSelect);
            this.utvSqlServer.BeforeSelect += new Infragistics.Win.UltraWinTree.BeforeNodeSelectEventHandler(this.utvSqlServer_BeforeSelect);
            // 
            // _ctlSqlBeheerServers_Toolbars_Dock_Area_Left
            // 
            this._ctlSqlBeheerServers_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ctlSqlBeheerServers_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this._ctlSqlBeheerServers_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ctlSqlBeheerServers_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ctlSqlBeheerServers_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
            this._ctlSqlBeheerServers_Toolbars_Dock_Area_Left.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this._ctlSqlBeheerServers_Toolbars_Dock_Area_Left.Name = "_ctlSqlBeheerServers_Toolbars_Dock_Area_Left";
            this._ctlSqlBeheerServers_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 262);
            this._ctlSqlBeheerServers_Toolbars_Dock_Area_Left.ToolbarsManager = this.SqlServerToolbarsManager;
            // 
            // _ctlSqlBeheerServers_Toolbars_Dock_Area_Right
            // 
            this._ctlSqlBeheerServers_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ctlSqlBeheerServers_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this._ctlSqlBeheerServers_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ctlSqlBeheerServers_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ctlSqlBeheerServers_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(298, 24);
            this._ctlSqlBeheerServers_Toolbars_Dock_Area_Right.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this._ctlSqlBeheerServers_Toolbars_Dock_Area_Right.Name = "_ctlSqlBeheerServers_Toolbars_Dock_Area_Right";
            this._ctlSqlBeheerServers_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 262);
            this._ctlSqlBeheerServers_Toolbars_Dock_Area_Right.ToolbarsManager = this.SqlServerToolbarsManager;
            // 
            // _ctlSqlBeheerServers_Toolbars_Dock_Area_Top
            // 
            this._ctlSqlBeheerServers_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ctlSqlBeheerServers_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this._ctlSqlBeheerServers_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ctlSqlBeheerServers_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ctlSqlBeheerServers_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ctlSqlBeheerServers_Toolbars_Dock_Area_Top.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this._ctlSqlBeheerServers_Toolbars_Dock_Area_Top.Name = "_ctlSqlBeheerServers_Toolbars_Dock_Area_Top";
            this._ctlSqlBeheerServers_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(298, 24);
            this._ctlSqlBeheerServers_Toolbars_Dock_Area_Top.ToolbarsManager = this.SqlServerToolbarsManager;
            // 
            // _ctlSqlBeheerServers_Toolbars_Dock_Area_Bottom
            // 
            this._ctlSqlBeheerServers_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ctlSqlBeheerServers_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this._ctlSqlBeheerServers_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ctlSqlBeheerServers_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ctlSqlBeheerServers_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 286);
            this._ctlSqlBeheerServers_Toolbars_Dock_Area_Bottom.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this._ctlSqlBeheerServers_Toolbars_Dock_Area_Bottom.Name = "_ctlSqlBeheerServers_Toolbars_Dock_Area_Bottom";
            this._ctlSqlBeheerServers_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(298, 0);
            this._ctlSqlBeheerServers_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.SqlServerToolbarsManager;
            // 
            // ctlSqlBeheerServers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctlSqlBeheerServers_Fill_Panel);
            this.Controls.Add(this._ctlSqlBeheerServers_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ctlSqlBeheerServers_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ctlSqlBeheerServers_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._ctlSqlBeheerServers_Toolbars_Dock_Area_Top);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "ctlSqlBeheerServers";
            this.Size = new System.Drawing.Size(298, 286);
            ((System.ComponentModel.ISupportInitialize)(this.SqlServerToolbarsManager)).EndInit();
            this.ctlSqlBeheerServers_Fill_Panel.ClientArea.ResumeLayout(false);
            this.ctlSqlBeheerServers_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utvSqlServer)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private UltraToolbarsManager SqlServerToolbarsManager;
        private UltraPanel ctlSqlBeheerServers_Fill_Panel;
        private Infragistics.Win.UltraWinTree.UltraTree utvSqlServer;
        private UltraToolbarsDockArea _ctlSqlBeheerServers_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _ctlSqlBeheerServers_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _ctlSqlBeheerServers_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _ctlSqlBeheerServers_Toolbars_Dock_Area_Top;
    }
}
