using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinToolbars;

namespace TalviNix.UI.Programma
{
    public partial class TradClient
    {
        /// <summary>
        /// De sleutel van het paneel met de artikelen van de artikelenservice.
        /// </summary>
        private const string PANE_IB_ARTIKELENSERVICE = "IBArtikelenViewer";

        private IContainer components;
        private UltraToolbarsManager TradToolBarsManager;
        private UltraTabbedMdiManager TradTabbedMdiManager;
        private UltraDockManager ClientDockManager;
        private RibbonCustomizationProvider TradRibbonCustomizationProvider;
        private ImageList il_StatusBar;
        private UltraPanel ubPanelIBArtikelen;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new Container();
            var dockAreaPane1 = new DockAreaPane(DockedLocation.DockedRight, new System.Guid("4a5b9c1e-2f0d-4b7e-9a51-6c3d8e2f1a07"));
            var dockableControlPane1 = new DockableControlPane(new System.Guid("b8e3d2a4-7c61-4f09-8d25-1e9a6b4c3f52"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("4a5b9c1e-2f0d-4b7e-9a51-6c3d8e2f1a07"), -1);
            TradToolBarsManager = new UltraToolbarsManager(components);
            TradTabbedMdiManager = new UltraTabbedMdiManager(components);
            ClientDockManager = new UltraDockManager(components);
            TradRibbonCustomizationProvider = new RibbonCustomizationProvider(components);
            il_StatusBar = new ImageList(components);
            ubPanelIBArtikelen = new UltraPanel();
            ((ISupportInitialize)TradToolBarsManager).BeginInit();
            ((ISupportInitialize)TradTabbedMdiManager).BeginInit();
            ((ISupportInitialize)ClientDockManager).BeginInit();
            SuspendLayout();
            // 
            // TradToolBarsManager
            // 
            TradToolBarsManager.DesignerFlags = 1;
            TradToolBarsManager.DockWithinContainer = this;
            TradToolBarsManager.DockWithinContainerBaseType = typeof(Form);
            TradToolBarsManager.Ribbon.Visible = true;
            TradToolBarsManager.ShowFullMenusDelay = 500;
            TradToolBarsManager.ShowShortcutsInToolTips = true;
            TradToolBarsManager.ToolClick += new ToolClickEventHandler(TradToolBarsManager_ToolClick);
            TradToolBarsManager.ToolClick += new ToolClickEventHandler(OnAppToolClick);
            TradToolBarsManager.BeforeToolDropdown += new BeforeToolDropdownEventHandler(TradToolBarsManager_BeforeToolDropdown);
            TradToolBarsManager.AfterToolDropdown += new ToolDropdownEventHandler(TradToolBarsManager_AfterToolDropdown);
            TradToolBarsManager.BeforeApplicationMenu2010Displayed += new BeforeApplicationMenu2010DisplayedEventHandler(TradToolBarsManager_BeforeApplicationMenu2010Displayed);
            TradToolBarsManager.AfterApplicationMenu2010Displayed += new System.EventHandler(TradToolBarsManager_AfterApplicationMenu2010Displayed);
            TradToolBarsManager.BeforeApplicationMenu2010Closed += new BeforeApplicationMenu2010ClosedEventHandler(TradToolBarsManager_BeforeApplicationMenu2010Closed);
            TradToolBarsManager.AfterApplicationMenu2010Closed += new System.EventHandler(TradToolBarsManager_AfterApplicationMenu2010Closed);
            TradToolBarsManager.BeforeToolbarListDropdown += new BeforeToolbarListDropdownEventHandler(TradToolBarsManager_BeforeToolbarListDropdown);
            // 
            // TradTabbedMdiManager
            // 
            TradTabbedMdiManager.MdiParent = this;
            // 
            // TradRibbonCustomizationProvider
            // 
            TradRibbonCustomizationProvider.Ribbon = TradToolBarsManager.Ribbon;
            TradRibbonCustomizationProvider.AfterCustomizationDialogClosed += TradRibbonCustomizationProvider_AfterCustomizationDialogClosed;
            // 
            // ubPanelIBArtikelen
            // 
            ubPanelIBArtikelen.Name = "ubPanelIBArtikelen";
            ubPanelIBArtikelen.Size = new Size(400, 600);
            // 
            // ClientDockManager
            // 
            dockableControlPane1.Control = ubPanelIBArtikelen;
            dockableControlPane1.Key = PANE_IB_ARTIKELENSERVICE;
            dockableControlPane1.OriginalControlBounds = new Rectangle(0, 0, 400, 600);
            dockableControlPane1.Size = new Size(400, 600);
            dockableControlPane1.Text = PANE_IB_ARTIKELENSERVICE;
            dockAreaPane1.Panes.AddRange(new DockablePaneBase[] { dockableControlPane1 });
            dockAreaPane1.Size = new Size(400, 600);
            ClientDockManager.DockAreas.AddRange(new DockAreaPane[] { dockAreaPane1 });
            ClientDockManager.DefaultPaneSettings.CanDisplayAsMdiChild = Infragistics.Win.DefaultableBoolean.False;
            ClientDockManager.HostControl = this;
            ClientDockManager.PaneActivate += new ControlPaneEventHandler(ClientDockManager_PaneActivate);
            ClientDockManager.PaneDeactivate += new ControlPaneEventHandler(ClientDockManager_PaneDeactivate);
            ClientDockManager.PaneHidden += new PaneHiddenEventHandler(ClientDockManager_PaneHidden);
            // 
            // il_StatusBar
            // 
            il_StatusBar.ColorDepth = ColorDepth.Depth32Bit;
            il_StatusBar.ImageSize = new Size(16, 16);
            il_StatusBar.TransparentColor = Color.Transparent;
            // 
            // TradClient
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1280, 860);
            IsMdiContainer = true;
            KeyPreview = true;
            Name = "TradClient";
            StartPosition = FormStartPosition.CenterScreen;
            WindowState = FormWindowState.Maximized;
            Activated += new System.EventHandler(TradClient_Activated);
            ((ISupportInitialize)TradToolBarsManager).EndInit();
            ((ISupportInitialize)TradTabbedMdiManager).EndInit();
            ((ISupportInitialize)ClientDockManager).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
