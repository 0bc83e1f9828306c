/*
 * Builds the dialog's controls: a close button, a category tree with add, remove and rename
 * buttons, and a hidden toolbar whose tools serve as context menus for the tree and the settings
 * panel. Clicks and menu openings go to handlers in the class's other parts.
 */
#pragma warning disable CA2201
#pragma warning disable SA1402
#pragma warning disable SA1649
#pragma warning disable SA1652

namespace TalviNix.UI.Begroting.BegrotingAlgemeneGegevens
{
    using TalviNix.Interfaces;
    using TalviNix.UI.Brink;

    using Infragistics.Win.UltraWinTree;

    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class BBegrotingAlgemeneGegevensDlg : TalviNix.UI.Brink.BDialog
    {
        /// <summary>
        /// Layout is suspended before setup and resumed after, so the panels lay out once. The tree
        /// nodes carry tags 0 to 5 and 7, with no node for 6. Escape closes with OK, because the
        /// cancel button returns that result.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BBegrotingAlgemeneGegevensDlg));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode1 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode2 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode3 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode4 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode5 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode6 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode8 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override myOverride1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("bgrAlg");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuToolCat = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuToolCat");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCategorieToevoegen = new Infragistics.Win.UltraWinToolbars.ButtonTool(c_CategorieToevoegen);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCategorieVerwijderen = new Infragistics.Win.UltraWinToolbars.ButtonTool(c_CategorieVerwijderen);
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuToolGgv = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuToolGgv");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolGegevenToevoegen = new Infragistics.Win.UltraWinToolbars.ButtonTool(c_GegevenToevoegen);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolGgvVerwijderen = new Infragistics.Win.UltraWinToolbars.ButtonTool(c_GegevenVerwijderen);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolGgvWijzigen = new Infragistics.Win.UltraWinToolbars.ButtonTool(c_GegevenWijzigen);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolGegevenOmhoog = new Infragistics.Win.UltraWinToolbars.ButtonTool(c_GegevenOmhoog);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolGegevenOmlaag = new Infragistics.Win.UltraWinToolbars.ButtonTool(c_GegevenOmlaag);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCategorieToevoegen2 = new Infragistics.Win.UltraWinToolbars.ButtonTool(c_CategorieToevoegen);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCategorieVerwijderen2 = new Infragistics.Win.UltraWinToolbars.ButtonTool(c_CategorieVerwijderen);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolGegevenToevoegen2 = new Infragistics.Win.UltraWinToolbars.ButtonTool(c_GegevenToevoegen);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolGgvVerwijderen2 = new Infragistics.Win.UltraWinToolbars.ButtonTool(c_GegevenVerwijderen);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolGgvWijzigen2 = new Infragistics.Win.UltraWinToolbars.ButtonTool(c_GegevenWijzigen);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolGgvOmhoog = new Infragistics.Win.UltraWinToolbars.ButtonTool(c_GegevenOmhoog);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolGgvOmlaag = new Infragistics.Win.UltraWinToolbars.ButtonTool(c_GegevenOmlaag);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCategorieHernoemen = new Infragistics.Win.UltraWinToolbars.ButtonTool(c_CategorieHernoemen);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCategorieHernoemen2 = new Infragistics.Win.UltraWinToolbars.ButtonTool(c_CategorieHernoemen);
            this.m_ultraPanelButtons = new Infragistics.Win.Misc.UltraPanel();
            this.m_btnSluiten = new Infragistics.Win.Misc.UltraButton();
            this.m_ultraPanelInstellingen = new Infragistics.Win.Misc.UltraPanel();
            this.m_ultraPanelCategorieInstellingen = new Infragistics.Win.Misc.UltraPanel();
            this.m_ultraPanelCategorie = new Infragistics.Win.Misc.UltraPanel();
            this.m_ultraTreeCategorie = new Infragistics.Win.UltraWinTree.UltraTree();
            this.m_ultraPanelTreeviewButtons = new Infragistics.Win.Misc.UltraPanel();
            this.m_btnCatVerwijderen = new System.Windows.Forms.Button();
            this.m_btnCatToevoegen = new System.Windows.Forms.Button();
            this.m_btnCatHernoemen = new System.Windows.Forms.Button();
            this.m_ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._BDialog_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BDialog_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BDialog_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BDialog_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.m_ultraPanelButtons.ClientArea.SuspendLayout();
            this.m_ultraPanelButtons.SuspendLayout();
            this.m_ultraPanelInstellingen.ClientArea.SuspendLayout();
            this.m_ultraPanelInstellingen.SuspendLayout();
            this.m_ultraPanelCategorieInstellingen.SuspendLayout();
            this.m_ultraPanelCategorie.ClientArea.SuspendLayout();
            this.m_ultraPanelCategorie.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ultraTreeCategorie)).BeginInit();
            this.m_ultraPanelTreeviewButtons.ClientArea.SuspendLayout();
            this.m_ultraPanelTreeviewButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // m_ultraPanelButtons
            // 
            appearance1.BackColorAlpha = Infragistics.Win.Alpha.Opaque;
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            resources.ApplyResources(appearance1, "appearance1");
            appearance1.ForceApplyResources = "FontData|";
            this.m_ultraPanelButtons.Appearance = appearance1;
            this.m_ultraPanelButtons.ClientArea.Controls.Add(this.m_btnSluiten);
            resources.ApplyResources(this.m_ultraPanelButtons, "m_ultraPanelButtons");
            this.m_ultraPanelButtons.Name = "m_ultraPanelButtons";
            this.m_ultraPanelButtons.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.m_ultraPanelButtons.UseAppStyling = false;
            // 
            // m_btnSluiten
            // 
            resources.ApplyResources(this.m_btnSluiten, "m_btnSluiten");
            this.m_btnSluiten.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnSluiten.Name = "m_btnSluiten";
            this.m_btnSluiten.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.m_btnSluiten.UseAppStyling = false;
            this.m_btnSluiten.Click += new System.EventHandler(this.m_btnAnnuleren_Click);
            // 
            // m_ultraPanelInstellingen
            // 
            this.m_ultraPanelInstellingen.ClientArea.Controls.Add(this.m_ultraPanelCategorieInstellingen);
            this.m_ultraPanelInstellingen.ClientArea.Controls.Add(this.m_ultraPanelCategorie);
            resources.ApplyResources(this.m_ultraPanelInstellingen, "m_ultraPanelInstellingen");
            this.m_ultraPanelInstellingen.Name = "m_ultraPanelInstellingen";
            this.m_ultraPanelInstellingen.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.m_ultraPanelInstellingen.UseAppStyling = false;
            // 
            // m_ultraPanelCategorieInstellingen
            // 
            resources.ApplyResources(this.m_ultraPanelCategorieInstellingen, "m_ultraPanelCategorieInstellingen");
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BorderColor = System.Drawing.Color.FromArgb(160, 160, 160);
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            resources.ApplyResources(appearance2, "appearance2");
            appearance2.ForceApplyResources = "FontData|";
            this.m_ultraPanelCategorieInstellingen.Appearance = appearance2;
            this.m_ultraPanelCategorieInstellingen.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.m_ultraToolbarsManager.SetContextMenuUltra(this.m_ultraPanelCategorieInstellingen, "PopupMenuToolGgv");
            this.m_ultraPanelCategorieInstellingen.Name = "m_ultraPanelCategorieInstellingen";
            this.m_ultraPanelCategorieInstellingen.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.m_ultraPanelCategorieInstellingen.UseAppStyling = false;
            // 
            // m_ultraPanelCategorie
            // 
            this.m_ultraPanelCategorie.ClientArea.Controls.Add(this.m_ultraTreeCategorie);
            this.m_ultraPanelCategorie.ClientArea.Controls.Add(this.m_ultraPanelTreeviewButtons);
            resources.ApplyResources(this.m_ultraPanelCategorie, "m_ultraPanelCategorie");
            this.m_ultraPanelCategorie.Name = "m_ultraPanelCategorie";
            this.m_ultraPanelCategorie.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.m_ultraPanelCategorie.UseAppStyling = false;
            // 
            // m_ultraTreeCategorie
            // 
            resources.ApplyResources(this.m_ultraTreeCategorie, "m_ultraTreeCategorie");
            this.m_ultraTreeCategorie.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.m_ultraToolbarsManager.SetContextMenuUltra(this.m_ultraTreeCategorie, "PopupMenuToolCat");
            this.m_ultraTreeCategorie.FullRowSelect = true;
            this.m_ultraTreeCategorie.HideSelection = false;
            this.m_ultraTreeCategorie.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.m_ultraTreeCategorie.Name = "m_ultraTreeCategorie";
            this.m_ultraTreeCategorie.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            ultraTreeNode1.Tag = 0;
            resources.ApplyResources(ultraTreeNode1, "ultraTreeNode1");
            ultraTreeNode1.ForceApplyResources = "";
            ultraTreeNode2.Tag = 1;
            resources.ApplyResources(ultraTreeNode2, "ultraTreeNode2");
            ultraTreeNode2.ForceApplyResources = "";
            ultraTreeNode3.Tag = 2;
            resources.ApplyResources(ultraTreeNode3, "ultraTreeNode3");
            ultraTreeNode3.ForceApplyResources = "";
            ultraTreeNode4.Tag = 3;
            resources.ApplyResources(ultraTreeNode4, "ultraTreeNode4");
            ultraTreeNode4.ForceApplyResources = "";
            ultraTreeNode5.Tag = 4;
            resources.ApplyResources(ultraTreeNode5, "ultraTreeNode5");
            ultraTreeNode5.ForceApplyResources = "";
            ultraTreeNode6.Tag = 5;
            resources.ApplyResources(ultraTreeNode6, "ultraTreeNode6");
            ultraTreeNode6.ForceApplyResources = "";
            ultraTreeNode8.Tag = 7;
            resources.ApplyResources(ultraTreeNode8, "ultraTreeNode8");
            ultraTreeNode8.ForceApplyResources = "";
            this.m_ultraTreeCategorie.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode1,
            ultraTreeNode2,
            ultraTreeNode3,
            ultraTreeNode4,
            ultraTreeNode5,
            ultraTreeNode6,
            ultraTreeNode8});
            myOverride1.NodeSpacingBefore = 8;
            this.m_ultraTreeCategorie.Override = myOverride1;
            this.m_ultraTreeCategorie.ShowLines = false;
            this.m_ultraTreeCategorie.ShowRootLines = false;
            this.m_ultraTreeCategorie.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.m_ultraTreeCategorie.UseAppStyling = false;
            this.m_ultraTreeCategorie.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.m_ultraTreeCategorie_AfterSelect);
            // 
            // m_ultraPanelTreeviewButtons
            // 
            resources.ApplyResources(this.m_ultraPanelTreeviewButtons, "m_ultraPanelTreeviewButtons");
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.BorderColor = System.Drawing.Color.FromArgb(160, 160, 160);
            resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
            resources.ApplyResources(appearance3, "appearance3");
            appearance3.ForceApplyResources = "FontData|";
            this.m_ultraPanelTreeviewButtons.Appearance = appearance3;
            this.m_ultraPanelTreeviewButtons.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.m_ultraPanelTreeviewButtons.ClientArea.Controls.Add(this.m_btnCatVerwijderen);
            this.m_ultraPanelTreeviewButtons.ClientArea.Controls.Add(this.m_btnCatToevoegen);
            this.m_ultraPanelTreeviewButtons.ClientArea.Controls.Add(this.m_btnCatHernoemen);
            this.m_ultraPanelTreeviewButtons.Name = "m_ultraPanelTreeviewButtons";
            this.m_ultraPanelTreeviewButtons.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.m_ultraPanelTreeviewButtons.UseAppStyling = false;
            // 
            // m_btnCatVerwijderen
            // 
            resources.ApplyResources(this.m_btnCatVerwijderen, "m_btnCatVerwijderen");
            this.m_btnCatVerwijderen.FlatAppearance.BorderSize = 0;
            this.m_btnCatVerwijderen.Image = global::TalviNix.UI.Properties.Resources.Gegeven_verwijderen_16x16;
            this.m_btnCatVerwijderen.Name = "m_btnCatVerwijderen";
            this.m_btnCatVerwijderen.UseVisualStyleBackColor = false;
            this.m_btnCatVerwijderen.Click += new System.EventHandler(this.btnCatVerwijderen_Click);
            // 
            // m_btnCatToevoegen
            // 
            resources.ApplyResources(this.m_btnCatToevoegen, "m_btnCatToevoegen");
            this.m_btnCatToevoegen.FlatAppearance.BorderSize = 0;
            this.m_btnCatToevoegen.Image = global::TalviNix.UI.Properties.Resources.Gegeven_toevoegen_16x16;
            this.m_btnCatToevoegen.Name = "m_btnCatToevoegen";
            this.m_btnCatToevoegen.UseVisualStyleBackColor = false;
            this.m_btnCatToevoegen.Click += new System.EventHandler(this.btnCatToevoegen_Click);
            // 
            // m_btnCatHernoemen
            // 
            resources.ApplyResources(this.m_btnCatHernoemen, "m_btnCatHernoemen");
            this.m_btnCatHernoemen.FlatAppearance.BorderSize = 0;
            this.m_btnCatHernoemen.Image = global::TalviNix.UI.Properties.Resources.Gegeven_wijzigen_16x16;
            this.m_btnCatHernoemen.Name = "m_btnCatHernoemen";
            this.m_btnCatHernoemen.UseVisualStyleBackColor = false;
            this.m_btnCatHernoemen.Click += new System.EventHandler(this.btnCatHernoemen_Click);
            // 
            // m_ultraToolbarsManager
            // 
            this.m_ultraToolbarsManager.DesignerFlags = 1;
            this.m_ultraToolbarsManager.DockWithinContainer = this;
            this.m_ultraToolbarsManager.DockWithinContainerBaseType = typeof(TalviNix.UI.Brink.BDialog);
            this.m_ultraToolbarsManager.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            ultraToolbar1.Visible = false;
            this.m_ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            resources.ApplyResources(popupMenuToolCat.SharedPropsInternal, "popupMenuTool2.SharedPropsInternal");
            popupMenuToolCat.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolCategorieToevoegen,
            buttonToolCategorieVerwijderen,
            buttonToolCategorieHernoemen2});
            popupMenuToolCat.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(popupMenuToolGgv.SharedPropsInternal, "popupMenuTool7.SharedPropsInternal");
            popupMenuToolGgv.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolGegevenToevoegen,
            buttonToolGgvVerwijderen,
            buttonToolGgvWijzigen,
            buttonToolGegevenOmhoog,
            buttonToolGegevenOmlaag});
            popupMenuToolGgv.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonToolCategorieToevoegen2.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
            buttonToolCategorieToevoegen2.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonToolCategorieVerwijderen2.SharedPropsInternal, "buttonTool2.SharedPropsInternal");
            buttonToolCategorieVerwijderen2.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonToolGegevenToevoegen2.SharedPropsInternal, "buttonTool3.SharedPropsInternal");
            buttonToolGegevenToevoegen2.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonToolGgvVerwijderen2.SharedPropsInternal, "buttonTool4.SharedPropsInternal");
            buttonToolGgvVerwijderen2.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonToolGgvWijzigen2.SharedPropsInternal, "buttonTool5.SharedPropsInternal");
            buttonToolGgvWijzigen2.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonToolGgvOmhoog.SharedPropsInternal, "buttonTool6.SharedPropsInternal");
            buttonToolGgvOmhoog.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.AltUpArrow;
            buttonToolGgvOmhoog.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonToolGgvOmlaag.SharedPropsInternal, "buttonTool7.SharedPropsInternal");
            buttonToolGgvOmlaag.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.AltDownArrow;
            buttonToolGgvOmlaag.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonToolCategorieHernoemen.SharedPropsInternal, "buttonTool15.SharedPropsInternal");
            buttonToolCategorieHernoemen.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.None;
            buttonToolCategorieHernoemen.ForceApplyResources = "SharedPropsInternal";
            this.m_ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuToolCat,
            popupMenuToolGgv,
            buttonToolCategorieToevoegen2,
            buttonToolCategorieVerwijderen2,
            buttonToolGegevenToevoegen2,
            buttonToolGgvVerwijderen2,
            buttonToolGgvWijzigen2,
            buttonToolGgvOmhoog,
            buttonToolGgvOmlaag,
            buttonToolCategorieHernoemen});
            this.m_ultraToolbarsManager.BeforeToolDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler(this.m_ultraToolbarsManager_BeforeToolDropdown);
            this.m_ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.m_ultraToolbarsManager_ToolClick);
            // 
            // _BDialog_Toolbars_Dock_Area_Left
            // 
            this._BDialog_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BDialog_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._BDialog_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._BDialog_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._BDialog_Toolbars_Dock_Area_Left, "_BDialog_Toolbars_Dock_Area_Left");
            this._BDialog_Toolbars_Dock_Area_Left.Name = "_BDialog_Toolbars_Dock_Area_Left";
            this._BDialog_Toolbars_Dock_Area_Left.ToolbarsManager = this.m_ultraToolbarsManager;
            // 
            // _BDialog_Toolbars_Dock_Area_Right
            // 
            this._BDialog_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BDialog_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._BDialog_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._BDialog_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._BDialog_Toolbars_Dock_Area_Right, "_BDialog_Toolbars_Dock_Area_Right");
            this._BDialog_Toolbars_Dock_Area_Right.Name = "_BDialog_Toolbars_Dock_Area_Right";
            this._BDialog_Toolbars_Dock_Area_Right.ToolbarsManager = this.m_ultraToolbarsManager;
            // 
            // _BDialog_Toolbars_Dock_Area_Top
            // 
            this._BDialog_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BDialog_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._BDialog_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._BDialog_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._BDialog_Toolbars_Dock_Area_Top, "_BDialog_Toolbars_Dock_Area_Top");
            this._BDialog_Toolbars_Dock_Area_Top.Name = "_BDialog_Toolbars_Dock_Area_Top";
            this._BDialog_Toolbars_Dock_Area_Top.ToolbarsManager = this.m_ultraToolbarsManager;
            // 
            // _BDialog_Toolbars_Dock_Area_Bottom
            // 
            this._BDialog_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BDialog_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._BDialog_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._BDialog_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._BDialog_Toolbars_Dock_Area_Bottom, "_BDialog_Toolbars_Dock_Area_Bottom");
            this._BDialog_Toolbars_Dock_Area_Bottom.Name = "_BDialog_Toolbars_Dock_Area_Bottom";
            this._BDialog_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.m_ultraToolbarsManager;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnSluiten;
            this.Controls.Add(this.m_ultraPanelInstellingen);
            this.Controls.Add(this.m_ultraPanelButtons);
            this.Controls.Add(this._BDialog_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._BDialog_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._BDialog_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._BDialog_Toolbars_Dock_Area_Top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "BBegrotingAlgemeneGegevensDlg";
            this.ShowIcon = false;
            this.m_ultraPanelButtons.ClientArea.ResumeLayout(false);
            this.m_ultraPanelButtons.ClientArea.PerformLayout();
            this.m_ultraPanelButtons.ResumeLayout(false);
            this.m_ultraPanelInstellingen.ClientArea.ResumeLayout(false);
            this.m_ultraPanelInstellingen.ResumeLayout(false);
            this.m_ultraPanelCategorieInstellingen.ResumeLayout(false);
            this.m_ultraPanelCategorie.ClientArea.ResumeLayout(false);
            this.m_ultraPanelCategorie.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_ultraTreeCategorie)).EndInit();
            this.m_ultraPanelTreeviewButtons.ClientArea.ResumeLayout(false);
            this.m_ultraPanelTreeviewButtons.ClientArea.PerformLayout();
            this.m_ultraPanelTreeviewButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
        }

        // Hulpklasse voor Ypos van controls op de categoriepanel.
        private class CategorieYPos
        {
            // Constructor.
            public CategorieYPos(int categorieIndex)
            {
                // The index is fixed here; the Y position stays 0 until it is set.
                m_CategorieIndex = categorieIndex;
            }

            // Eigenschappen
            public int _CategorieIndex
            {
                get
                {
                    return m_CategorieIndex;
                }
            }

            public int _YPos
            {
                get
                {
                    return m_YPos;
                }
                set
                {
                    m_YPos = value;
                }
            }

            // Private gegevens.
            private readonly int m_CategorieIndex;
            private int m_YPos;
        }

        public partial class BNiveauLijst : TalviNix.Interfaces.IFCTabel, TalviNix.Interfaces.IROTabel
        {
            private const int c_AtlNivTekens = 3;
            private string m_NiveauTekens;
            private readonly string m_NivTekensOud;
            private readonly int[] m_Gebruikt;

            public string _NiveauTekens
            {
                get
                {
                    return m_NiveauTekens;
                }
            }
        }
    }
}
