namespace TalviNix.UI.Brink
{
    partial class BucLogboek
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager m_ToolbarsManager;
        private Infragistics.Win.Misc.UltraPanel BucTitel_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BucTitel_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BucTitel_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BucTitel_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BucTitel_Toolbars_Dock_Area_Top;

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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(CMNU_PU_LOGBOEK);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_LEEGMAKEN);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_KOPIEREN);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_LEEGMAKEN);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_KOPIEREN);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BucLogboek));
            this.m_ToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.BucTitel_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this._BucTitel_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BucTitel_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BucTitel_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BucTitel_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.m_ToolbarsManager)).BeginInit();
            this.BucTitel_Fill_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ToolbarsManager
            // 
            this.m_ToolbarsManager.DesignerFlags = 1;
            this.m_ToolbarsManager.DockWithinContainer = this;
            this.m_ToolbarsManager.ShowFullMenusDelay = 500;
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool4});
            appearance1.Image = Properties.Resources.Logboek_Leegmaken_16x16;
            resources.ApplyResources(appearance1, "appearance1");
            buttonTool1.SharedPropsInternal.AppearancesLarge.Appearance = appearance1;
            appearance2.Image = Properties.Resources.Logboek_Leegmaken_16x16;
            resources.ApplyResources(appearance2, "appearance2");
            buttonTool1.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            resources.ApplyResources(buttonTool1.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
            buttonTool1.ForceApplyResources = "SharedPropsInternal";
            appearance3.Image = Properties.Resources.Kopieren_32x32;
            resources.ApplyResources(appearance3, "appearance3");
            buttonTool2.SharedPropsInternal.AppearancesLarge.Appearance = appearance3;
            appearance4.Image = Properties.Resources.Kopieren_16x16;
            resources.ApplyResources(appearance4, "appearance4");
            buttonTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            resources.ApplyResources(buttonTool2.SharedPropsInternal, "buttonTool2.SharedPropsInternal");
            buttonTool2.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
            buttonTool2.ForceApplyResources = "SharedPropsInternal";
            this.m_ToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            buttonTool1,
            buttonTool2});
            this.m_ToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.m_ToolbarsManager_ToolClick);
            // 
            // BucTitel_Fill_Panel
            // 
            resources.ApplyResources(this.BucTitel_Fill_Panel, "BucTitel_Fill_Panel");
            resources.ApplyResources(this.BucTitel_Fill_Panel.ClientArea, "BucTitel_Fill_Panel.ClientArea");
            this.BucTitel_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.BucTitel_Fill_Panel.Name = "BucTitel_Fill_Panel";
            // 
            // _BucTitel_Toolbars_Dock_Area_Left
            // 
            resources.ApplyResources(this._BucTitel_Toolbars_Dock_Area_Left, "_BucTitel_Toolbars_Dock_Area_Left");
            this._BucTitel_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BucTitel_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._BucTitel_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._BucTitel_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BucTitel_Toolbars_Dock_Area_Left.Name = "_BucTitel_Toolbars_Dock_Area_Left";
            this._BucTitel_Toolbars_Dock_Area_Left.ToolbarsManager = this.m_ToolbarsManager;
            // 
            // _BucTitel_Toolbars_Dock_Area_Right
            // 
            resources.ApplyResources(this._BucTitel_Toolbars_Dock_Area_Right, "_BucTitel_Toolbars_Dock_Area_Right");
            this._BucTitel_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BucTitel_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._BucTitel_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._BucTitel_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BucTitel_Toolbars_Dock_Area_Right.Name = "_BucTitel_Toolbars_Dock_Area_Right";
            this._BucTitel_Toolbars_Dock_Area_Right.ToolbarsManager = this.m_ToolbarsManager;
            // 
            // _BucTitel_Toolbars_Dock_Area_Top
            // 
            resources.ApplyResources(this._BucTitel_Toolbars_Dock_Area_Top, "_BucTitel_Toolbars_Dock_Area_Top");
            this._BucTitel_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BucTitel_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._BucTitel_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._BucTitel_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BucTitel_Toolbars_Dock_Area_Top.Name = "_BucTitel_Toolbars_Dock_Area_Top";
            this._BucTitel_Toolbars_Dock_Area_Top.ToolbarsManager = this.m_ToolbarsManager;
            // 
            // _BucTitel_Toolbars_Dock_Area_Bottom
            // 
            resources.ApplyResources(this._BucTitel_Toolbars_Dock_Area_Bottom, "_BucTitel_Toolbars_Dock_Area_Bottom");
            this._BucTitel_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BucTitel_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._BucTitel_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._BucTitel_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BucTitel_Toolbars_Dock_Area_Bottom.Name = "_BucTitel_Toolbars_Dock_Area_Bottom";
            this._BucTitel_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.m_ToolbarsManager;
            // 
            // BucLogboek
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.BucTitel_Fill_Panel);
            this.Controls.Add(this._BucTitel_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._BucTitel_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._BucTitel_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._BucTitel_Toolbars_Dock_Area_Top);
            this.Name = "BucLogboek";
            ((System.ComponentModel.ISupportInitialize)(this.m_ToolbarsManager)).EndInit();
            this.BucTitel_Fill_Panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
