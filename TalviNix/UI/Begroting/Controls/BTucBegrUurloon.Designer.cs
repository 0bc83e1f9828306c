namespace TalviNix.UI.Begroting.Controls
{
    partial class BTucBegrUurloon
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Nieuwe regel eronder");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Regel verwijderen");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Nieuwe regel");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool cmNieuweregeleronder = new Infragistics.Win.UltraWinToolbars.ButtonTool("Nieuwe regel eronder");
            Infragistics.Win.UltraWinToolbars.ButtonTool cmRegelverwijderen = new Infragistics.Win.UltraWinToolbars.ButtonTool("Regel verwijderen");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BTucBegrUurloon));
            this.m_ToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._BucGrid_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BucGrid_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BucGrid_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BucGrid_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.m_ToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // m_ToolbarsManager
            // 
            this.m_ToolbarsManager.DesignerFlags = 1;
            this.m_ToolbarsManager.DockWithinContainer = this;
            this.m_ToolbarsManager.MdiMergeable = false;
            this.m_ToolbarsManager.ShowFullMenusDelay = 500;
            appearance1.Image = global::TalviNix.UI.Properties.Resources.Regel_32x32;
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            resources.ApplyResources(appearance1, "appearance1");
            appearance1.ForceApplyResources = "FontData|";
            buttonTool1.SharedPropsInternal.AppearancesLarge.Appearance = appearance1;
            appearance2.Image = global::TalviNix.UI.Properties.Resources.Regel_16x16;
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            resources.ApplyResources(appearance2, "appearance2");
            appearance2.ForceApplyResources = "FontData|";
            buttonTool1.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            resources.ApplyResources(buttonTool1.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
            buttonTool1.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F9;
            buttonTool1.ForceApplyResources = "SharedPropsInternal";
            appearance3.Image = global::TalviNix.UI.Properties.Resources.Regel_verwijderen_32x32;
            resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
            resources.ApplyResources(appearance3, "appearance3");
            appearance3.ForceApplyResources = "FontData|";
            buttonTool2.SharedPropsInternal.AppearancesLarge.Appearance = appearance3;
            appearance4.Image = global::TalviNix.UI.Properties.Resources.Regel_verwijderen_16x16;
            resources.ApplyResources(appearance4.FontData, "appearance4.FontData");
            resources.ApplyResources(appearance4, "appearance4");
            appearance4.ForceApplyResources = "FontData|";
            buttonTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            resources.ApplyResources(buttonTool2.SharedPropsInternal, "buttonTool2.SharedPropsInternal");
            buttonTool2.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F11;
            buttonTool2.ForceApplyResources = "SharedPropsInternal";
            appearance5.Image = global::TalviNix.UI.Properties.Resources.Regel_32x32;
            resources.ApplyResources(appearance5.FontData, "appearance5.FontData");
            resources.ApplyResources(appearance5, "appearance5");
            appearance5.ForceApplyResources = "FontData|";
            popupMenuTool1.SharedPropsInternal.AppearancesLarge.Appearance = appearance5;
            appearance6.Image = global::TalviNix.UI.Properties.Resources.Regel_16x16;
            resources.ApplyResources(appearance6.FontData, "appearance6.FontData");
            resources.ApplyResources(appearance6, "appearance6");
            appearance6.ForceApplyResources = "FontData|";
            popupMenuTool1.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            resources.ApplyResources(popupMenuTool1.SharedPropsInternal, "popupMenuTool1.SharedPropsInternal");
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            cmNieuweregeleronder,
            cmRegelverwijderen});
            popupMenuTool1.ForceApplyResources = "SharedPropsInternal";
            this.m_ToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            popupMenuTool1});
            this.m_ToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.m_ToolbarsManager_ToolClick);
            // 
            // _BucGrid_Toolbars_Dock_Area_Top
            // 
            this._BucGrid_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BucGrid_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._BucGrid_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._BucGrid_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._BucGrid_Toolbars_Dock_Area_Top, "_BucGrid_Toolbars_Dock_Area_Top");
            this._BucGrid_Toolbars_Dock_Area_Top.Name = "_BucGrid_Toolbars_Dock_Area_Top";
            this._BucGrid_Toolbars_Dock_Area_Top.ToolbarsManager = this.m_ToolbarsManager;
            // 
            // _BucGrid_Toolbars_Dock_Area_Bottom
            // 
            this._BucGrid_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BucGrid_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._BucGrid_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._BucGrid_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._BucGrid_Toolbars_Dock_Area_Bottom, "_BucGrid_Toolbars_Dock_Area_Bottom");
            this._BucGrid_Toolbars_Dock_Area_Bottom.Name = "_BucGrid_Toolbars_Dock_Area_Bottom";
            this._BucGrid_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.m_ToolbarsManager;
            // 
            // _BucGrid_Toolbars_Dock_Area_Left
            // 
            this._BucGrid_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BucGrid_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._BucGrid_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._BucGrid_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._BucGrid_Toolbars_Dock_Area_Left, "_BucGrid_Toolbars_Dock_Area_Left");
            this._BucGrid_Toolbars_Dock_Area_Left.Name = "_BucGrid_Toolbars_Dock_Area_Left";
            this._BucGrid_Toolbars_Dock_Area_Left.ToolbarsManager = this.m_ToolbarsManager;
            // 
            // _BucGrid_Toolbars_Dock_Area_Right
            // 
            this._BucGrid_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BucGrid_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._BucGrid_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._BucGrid_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._BucGrid_Toolbars_Dock_Area_Right, "_BucGrid_Toolbars_Dock_Area_Right");
            this._BucGrid_Toolbars_Dock_Area_Right.Name = "_BucGrid_Toolbars_Dock_Area_Right";
            this._BucGrid_Toolbars_Dock_Area_Right.ToolbarsManager = this.m_ToolbarsManager;
            // 
            // BTucBegrUurloon
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._BucGrid_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._BucGrid_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._BucGrid_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._BucGrid_Toolbars_Dock_Area_Top);
            this.Name = "BTucBegrUurloon";
            ((System.ComponentModel.ISupportInitialize)(this.m_ToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected Infragistics.Win.UltraWinToolbars.UltraToolbarsManager m_ToolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BucGrid_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BucGrid_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BucGrid_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BucGrid_Toolbars_Dock_Area_Top;
    }
}
