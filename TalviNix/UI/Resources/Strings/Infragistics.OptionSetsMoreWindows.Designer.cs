namespace TalviNix.UI.Resources.Strings {
    using System;
    
    
    internal partial class Infragistics {
        
        /// <summary>
        ///   Looks up a localized string similar to Open Toolbar Set....
        /// </summary>
        internal static string Win_UltraWinToolbars_ImportToolsWizard_OpenLayoutTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportToolsWizard_OpenLayoutTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overall Progress:.
        /// </summary>
        internal static string Win_UltraWinToolbars_ImportToolsWizard_OverallProgressLabel {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportToolsWizard_OverallProgressLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select any menus from the list that you would like to import. Double-click to expand and view the menus in each Component..
        /// </summary>
        internal static string Win_UltraWinToolbars_ImportToolsWizard_SelectMenusOverview {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportToolsWizard_SelectMenusOverview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select the menus that you would like to imported into your .NET menus..
        /// </summary>
        internal static string Win_UltraWinToolbars_ImportToolsWizard_SelectMenusSubtitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportToolsWizard_SelectMenusSubtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select Menus.
        /// </summary>
        internal static string Win_UltraWinToolbars_ImportToolsWizard_SelectMenusTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportToolsWizard_SelectMenusTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select any toolbars from the list that you would like to import. Double-click to expand and view the toolbars in each Component. Note: The contents of any tools contained in the toolbar are not imported..
        /// </summary>
        internal static string Win_UltraWinToolbars_ImportToolsWizard_SelectToolbarsOverview {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportToolsWizard_SelectToolbarsOverview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select the toolbars that you would like to imported into your .NET toolbars..
        /// </summary>
        internal static string Win_UltraWinToolbars_ImportToolsWizard_SelectToolbarsSubtitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportToolsWizard_SelectToolbarsSubtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select Toolbars.
        /// </summary>
        internal static string Win_UltraWinToolbars_ImportToolsWizard_SelectToolbarsTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportToolsWizard_SelectToolbarsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select any menus from the list that you would like to import. Double-click to expand and view the tools in each Toolbar..
        /// </summary>
        internal static string Win_UltraWinToolbars_ImportToolsWizard_SelectToolsOverview {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportToolsWizard_SelectToolsOverview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select the tools that you would like to import into your .NET toolbars..
        /// </summary>
        internal static string Win_UltraWinToolbars_ImportToolsWizard_SelectToolsSubtitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportToolsWizard_SelectToolsSubtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select Menus/Toolbars.
        /// </summary>
        internal static string Win_UltraWinToolbars_ImportToolsWizard_SelectToolsTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportToolsWizard_SelectToolsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shortcut.
        /// </summary>
        internal static string Win_UltraWinToolbars_ImportToolsWizard_Shortcut {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportToolsWizard_Shortcut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .NET Menus-Toolbars Wizard.
        /// </summary>
        internal static string Win_UltraWinToolbars_ImportToolsWizard_Title {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportToolsWizard_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toolbar Type.
        /// </summary>
        internal static string Win_UltraWinToolbars_ImportToolsWizard_ToolbarType {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportToolsWizard_ToolbarType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Menubar.
        /// </summary>
        internal static string Win_UltraWinToolbars_ImportToolsWizard_ToolbarTypeMenubar {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportToolsWizard_ToolbarTypeMenubar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toolbar.
        /// </summary>
        internal static string Win_UltraWinToolbars_ImportToolsWizard_ToolbarTypeToolbar {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportToolsWizard_ToolbarTypeToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tool Type.
        /// </summary>
        internal static string Win_UltraWinToolbars_ImportToolsWizard_ToolType {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportToolsWizard_ToolType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value of the ActivationActionDelay property must be equal to 0 or be greater than the value of the InitialActivationActionDelay property..
        /// </summary>
        internal static string Win_UltraWinToolbars_InvalidActivationActionDelay {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_InvalidActivationActionDelay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value of the InitialActivationActionDelay property must be greater than or equal to 0..
        /// </summary>
        internal static string Win_UltraWinToolbars_InvalidActivationInitialActionDelay {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_InvalidActivationInitialActionDelay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value being assigned to the {0} property or other parameter must be of type {1}..
        /// </summary>
        internal static string Win_UltraWinToolbars_InvalidArgumentType {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_InvalidArgumentType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The specified value is not a valid Defaultable Boolean value..
        /// </summary>
        internal static string Win_UltraWinToolbars_InvalidDefaultableBooleanValue {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_InvalidDefaultableBooleanValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The gallery area parameter must be one of the following: CheckedItemsArea, DropDownArea, or PreviewArea..
        /// </summary>
        internal static string Win_UltraWinToolbars_InvalidGalleryArea {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_InvalidGalleryArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The MaxDropDownColumns property cannot be less than the MinDropDownColumns property..
        /// </summary>
        internal static string Win_UltraWinToolbars_InvalidMaxDropDownColumns {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_InvalidMaxDropDownColumns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The MaxPreviewColumns property cannot be 0 or less..
        /// </summary>
        internal static string Win_UltraWinToolbars_InvalidMaxPreviewColumnsMustBePositive {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_InvalidMaxPreviewColumnsMustBePositive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The MaxPreviewColumns property cannot be greater than 255..
        /// </summary>
        internal static string Win_UltraWinToolbars_InvalidMaxPreviewColumnsMustBeUnder256 {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_InvalidMaxPreviewColumnsMustBeUnder256", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value of the MinDropDownColumns property cannot be 0 or less..
        /// </summary>
        internal static string Win_UltraWinToolbars_InvalidMinDropDownColumns {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_InvalidMinDropDownColumns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value of the MinPreviewColumns property cannot be 0 or less..
        /// </summary>
        internal static string Win_UltraWinToolbars_InvalidMinPreviewColumns {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_InvalidMinPreviewColumns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value of the Style property cannot be PopupMenute or PopupMenuWithPaletteContainer when the PopupStyle property is set to Menu..
        /// </summary>
        internal static string Win_UltraWinToolbars_InvalidPopupStyleForMenu {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_InvalidPopupStyleForMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value of the PreferredDropDownColumns must be positive..
        /// </summary>
        internal static string Win_UltraWinToolbars_InvalidPreferredDropDownColumns {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_InvalidPreferredDropDownColumns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This operation can only be performed when the ribbon state parameter is MinimizedWithoutMenuTabs, MinimizedWithMenuTabs, or Normal..
        /// </summary>
        internal static string Win_UltraWinToolbars_InvalidRibbonDropdownState {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_InvalidRibbonDropdownState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value assigned to the ToolRowCount property must be positive..
        /// </summary>
        internal static string Win_UltraWinToolbars_InvalidToolRowCount {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_InvalidToolRowCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The specified item is already attached to a different instance of the Infragistics.Win.UltraWinToolbars.UltraToolbarsManager class..
        /// </summary>
        internal static string Win_UltraWinToolbars_ItemBelongsToDifferentToolbarsManager {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ItemBelongsToDifferentToolbarsManager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (all items not in any group).
        /// </summary>
        internal static string Win_UltraWinToolbars_ItemsCollectionEditorDlg_AllItemsNotInAnyGroup {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ItemsCollectionEditorDlg_AllItemsNotInAnyGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (all items not in this group).
        /// </summary>
        internal static string Win_UltraWinToolbars_ItemsCollectionEditorDlg_AllItemsNotInThisGroup {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ItemsCollectionEditorDlg_AllItemsNotInThisGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Available Items:.
        /// </summary>
        internal static string Win_UltraWinToolbars_ItemsCollectionEditorDlg_AvailableItems {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ItemsCollectionEditorDlg_AvailableItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Items in {0}:.
        /// </summary>
        internal static string Win_UltraWinToolbars_ItemsCollectionEditorDlg_ItemsInGroup {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ItemsCollectionEditorDlg_ItemsInGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The key is already assigned to an item..
        /// </summary>
        internal static string Win_UltraWinToolbars_KeyAlreadyExists {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_KeyAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The key tip cannot be longer than 15 characters..
        /// </summary>
        internal static string Win_UltraWinToolbars_KeyTipTooLong {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_KeyTipTooLong", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lock Toolbars.
        /// </summary>
        internal static string Win_UltraWinToolbars_LockToolbars {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_LockToolbars", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loc&amp;k Toolbars.
        /// </summary>
        internal static string Win_UltraWinToolbars_LockToolbars1 {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_LockToolbars1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &amp;Arrange Icons.
        /// </summary>
        internal static string Win_UltraWinToolbars_MdiCommandArrangeIcons {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_MdiCommandArrangeIcons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cascade.
        /// </summary>
        internal static string Win_UltraWinToolbars_MdiCommandCascade {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_MdiCommandCascade", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &amp;Cascade.
        /// </summary>
        internal static string Win_UltraWinToolbars_MdiCommandCascade1 {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_MdiCommandCascade1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to C&amp;lose All.
        /// </summary>
        internal static string Win_UltraWinToolbars_MdiCommandCloseWindows {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_MdiCommandCloseWindows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimize All.
        /// </summary>
        internal static string Win_UltraWinToolbars_MdiCommandMinimizeWindows {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_MdiCommandMinimizeWindows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tile Hori&amp;zontally.
        /// </summary>
        internal static string Win_UltraWinToolbars_MdiCommandTileHorizontal {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_MdiCommandTileHorizontal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tile Verti&amp;cally.
        /// </summary>
        internal static string Win_UltraWinToolbars_MdiCommandTileVertical {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_MdiCommandTileVertical", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimize the Ribbon.
        /// </summary>
        internal static string Win_UltraWinToolbars_MinimizeRibbon {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_MinimizeRibbon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter the text for the mini toolbar. If you check &apos;use mini toolbar&apos; then the mini toolbar will be bound to a mini toolbars manager and all of your widget settings and keys will be inherited for you. You can also set just a few keys to be inherited with the inherited settings editor..
        /// </summary>
        internal static string Win_UltraWinToolbars_MiniToolbarDesignerDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_MiniToolbarDesignerDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OK.
        /// </summary>
        internal static string Win_UltraWinToolbars_MiniToolbarDesignerOK {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_MiniToolbarDesignerOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text:.
        /// </summary>
        internal static string Win_UltraWinToolbars_MiniToolbarDesignerText {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_MiniToolbarDesignerText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tool RowCount:.
        /// </summary>
        internal static string Win_UltraWinToolbars_MiniToolbarDesignerToolRowCount {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_MiniToolbarDesignerToolRowCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to More Commands.
        /// </summary>
        internal static string Win_UltraWinToolbars_MoreCommands {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_MoreCommands", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &amp;Close.
        /// </summary>
        internal static string Win_UltraWinToolbars_MoreItemsDlgClose {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_MoreItemsDlgClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select Item.
        /// </summary>
        internal static string Win_UltraWinToolbars_MoreItemsDlgTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_MoreItemsDlgTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OK.
        /// </summary>
        internal static string Win_UltraWinToolbars_MoreItemsDlgTitleOK {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_MoreItemsDlgTitleOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add commands to popup gallery where the InstanceProps.Visible = &apos;DefaultableBoolean.True&apos;:.
        /// </summary>
        internal static string Win_UltraWinToolbars_MoreItemsPrompt {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_MoreItemsPrompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Window list:.
        /// </summary>
        internal static string Win_UltraWinToolbars_MoreWindowsDlgActivate {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_MoreWindowsDlgActivate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select an item and then click OK button..
        /// </summary>
        internal static string Win_UltraWinToolbars_MoreWindowsDlgActivate_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_MoreWindowsDlgActivate_AccessibleDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &amp;Arrange Icons.
        /// </summary>
        internal static string Win_UltraWinToolbars_MoreWindowsDlgArrangeIcons {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_MoreWindowsDlgArrangeIcons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Arrange Icons command will be invoked..
        /// </summary>
        internal static string Win_UltraWinToolbars_MoreWindowsDlgArrangeIcons_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_MoreWindowsDlgArrangeIcons_AccessibleDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &amp;Cascade.
        /// </summary>
        internal static string Win_UltraWinToolbars_MoreWindowsDlgCascade {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_MoreWindowsDlgCascade", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cascade command will be invoked..
        /// </summary>
        internal static string Win_UltraWinToolbars_MoreWindowsDlgCascade_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_MoreWindowsDlgCascade_AccessibleDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &amp;Close.
        /// </summary>
        internal static string Win_UltraWinToolbars_MoreWindowsDlgClose {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_MoreWindowsDlgClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to C&amp;lose All.
        /// </summary>
        internal static string Win_UltraWinToolbars_MoreWindowsDlgCloseWindows {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_MoreWindowsDlgCloseWindows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close Windows command will be invoked..
        /// </summary>
        internal static string Win_UltraWinToolbars_MoreWindowsDlgCloseWindows_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_MoreWindowsDlgCloseWindows_AccessibleDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimize All.
        /// </summary>
        internal static string Win_UltraWinToolbars_MoreWindowsDlgMinWindows {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_MoreWindowsDlgMinWindows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimize Windows command will be invoked..
        /// </summary>
        internal static string Win_UltraWinToolbars_MoreWindowsDlgMinWindows_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_MoreWindowsDlgMinWindows_AccessibleDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select Window.
        /// </summary>
        internal static string Win_UltraWinToolbars_MoreWindowsDlgMoreWindows {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_MoreWindowsDlgMoreWindows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tile Hori&amp;zontally.
        /// </summary>
        internal static string Win_UltraWinToolbars_MoreWindowsDlgTileHorz {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_MoreWindowsDlgTileHorz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tile Horizontally command is invoked..
        /// </summary>
        internal static string Win_UltraWinToolbars_MoreWindowsDlgTileHorz_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_MoreWindowsDlgTileHorz_AccessibleDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tile Verti&amp;cally.
        /// </summary>
        internal static string Win_UltraWinToolbars_MoreWindowsDlgTileVert {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_MoreWindowsDlgTileVert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tile Vertically command is invoked..
        /// </summary>
        internal static string Win_UltraWinToolbars_MoreWindowsDlgTileVert_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_MoreWindowsDlgTileVert_AccessibleDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Activate the selected window..
        /// </summary>
        internal static string Win_UltraWinToolbars_MoreWindowsPrompt {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_MoreWindowsPrompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tools must belong to a toolbars manager..
        /// </summary>
        internal static string Win_UltraWinToolbars_NavigationMenu_ToolDoesNotExist_Exception {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_NavigationMenu_ToolDoesNotExist_Exception", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tool must be both visible and enabled..
        /// </summary>
        internal static string Win_UltraWinToolbars_NavigationMenu_ToolNotVisibleEnabled_Exception {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_NavigationMenu_ToolNotVisibleEnabled_Exception", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Navigation toolbars cannot be cloned..
        /// </summary>
        internal static string Win_UltraWinToolbars_NavigationToolbarCantBeCloned {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_NavigationToolbarCantBeCloned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value being assigned to the SelectedGroupFilter property must be a member of the Groups collection..
        /// </summary>
        internal static string Win_UltraWinToolbars_NewSelectedGroupFilterNotInCollection {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_NewSelectedGroupFilterNotInCollection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value being assigned to the SelectedItem property must be a member of the Items collection..
        /// </summary>
        internal static string Win_UltraWinToolbars_NewSelectedItemNotInCollection {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_NewSelectedItemNotInCollection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Toolbar Button.
        /// </summary>
        internal static string Win_UltraWinToolbars_NewToolbarButtonCaption {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_NewToolbarButtonCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New PlaceHolder.
        /// </summary>
        internal static string Win_UltraWinToolbars_NewToolPlaceHolderCaption {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_NewToolPlaceHolderCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (none).
        /// </summary>
        internal static string Win_UltraWinToolbars_NoneLiteral {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_NoneLiteral", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Item style property of gallery or popup gallery is set to Button. You have not selected any command from the &quot;More Commands&quot; dialog, however you may add commands by modifing &quot;items&quot; property of the gallery manually..
        /// </summary>
        internal static string Win_UltraWinToolbars_NoSelectedItemWhenItemStyleIsButton {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_NoSelectedItemWhenItemStyleIsButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An option set with the same name already exists in the collection..
        /// </summary>
        internal static string Win_UltraWinToolbars_OptionSetEditorAddError {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_OptionSetEditorAddError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Error.
        /// </summary>
        internal static string Win_UltraWinToolbars_OptionSetEditorAddErrorTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_OptionSetEditorAddErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you really want to delete the selected option set..
        /// </summary>
        internal static string Win_UltraWinToolbars_OptionSetEditorConfirmDelete {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_OptionSetEditorConfirmDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm Delete.
        /// </summary>
        internal static string Win_UltraWinToolbars_OptionSetEditorConfirmDeleteTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_OptionSetEditorConfirmDeleteTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The name is not valid..
        /// </summary>
        internal static string Win_UltraWinToolbars_OptionSetEditorNameError {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_OptionSetEditorNameError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Name.
        /// </summary>
        internal static string Win_UltraWinToolbars_OptionSetEditorNameErrorTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_OptionSetEditorNameErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A menu/option set with the same name already exists..
        /// </summary>
        internal static string Win_UltraWinToolbars_OptionSetEditorNameExistsError {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_OptionSetEditorNameExistsError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate Name.
        /// </summary>
        internal static string Win_UltraWinToolbars_OptionSetEditorNameExistsErrorTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_OptionSetEditorNameExistsErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (OptionSets).
        /// </summary>
        internal static string Win_UltraWinToolbars_OptionSetsToStringLiteral {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_OptionSetsToStringLiteral", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add New.
        /// </summary>
        internal static string Win_UltraWinToolbars_OptionSetTypeEditFrmAddNew {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_OptionSetTypeEditFrmAddNew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &amp; Allow All Up.
        /// </summary>
        internal static string Win_UltraWinToolbars_OptionSetTypeEditFrmAllowAllUp {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_OptionSetTypeEditFrmAllowAllUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &amp;Allow All Up (no space).
        /// </summary>
        internal static string Win_UltraWinToolbars_OptionSetTypeEditFrmAllowAllUpNoSpace {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_OptionSetTypeEditFrmAllowAllUpNoSpace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close.
        /// </summary>
        internal static string Win_UltraWinToolbars_OptionSetTypeEditFrmClose {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_OptionSetTypeEditFrmClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter/New.
        /// </summary>
        internal static string Win_UltraWinToolbars_OptionSetTypeEditFrmEnter {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_OptionSetTypeEditFrmEnter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name:.
        /// </summary>
        internal static string Win_UltraWinToolbars_OptionSetTypeEditFrmName {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_OptionSetTypeEditFrmName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Option Set Name.
        /// </summary>
        internal static string Win_UltraWinToolbars_OptionSetTypeEditFrmNameColHeader {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_OptionSetTypeEditFrmNameColHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Allow all options down.
        /// </summary>
        internal static string Win_UltraWinToolbars_OptionSetTypeEditorDlg2AllowAllUp {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_OptionSetTypeEditorDlg2AllowAllUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        internal static string Win_UltraWinToolbars_OptionSetTypeEditorDlg2Cancel {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_OptionSetTypeEditorDlg2Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Option set name:.
        /// </summary>
        internal static string Win_UltraWinToolbars_OptionSetTypeEditorDlg2Name {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_OptionSetTypeEditorDlg2Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New.
        /// </summary>
        internal static string Win_UltraWinToolbars_OptionSetTypeEditorDlg2New {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_OptionSetTypeEditorDlg2New", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OK.
        /// </summary>
        internal static string Win_UltraWinToolbars_OptionSetTypeEditorDlg2Ok {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_OptionSetTypeEditorDlg2Ok", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close.
        /// </summary>
        internal static string Win_UltraWinToolbars_OptionSetTypeEditorDlgClose {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_OptionSetTypeEditorDlgClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manage.
        /// </summary>
        internal static string Win_UltraWinToolbars_OptionSetTypeEditorDlgManage {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_OptionSetTypeEditorDlgManage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New.
        /// </summary>
        internal static string Win_UltraWinToolbars_OptionSetTypeEditorDlgNew {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_OptionSetTypeEditorDlgNew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove.
        /// </summary>
        internal static string Win_UltraWinToolbars_OptionSetTypeEditorDlgRemove {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_OptionSetTypeEditorDlgRemove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Since the gallery tool has Items with OwningGroup properties, the attempted operation requires a group as the owning group or relative owning group. Types cannot be implicity converted..
        /// </summary>
        internal static string Win_UltraWinToolbars_OwningGroupNeededWhenGalleryHasGroups {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_OwningGroupNeededWhenGalleryHasGroups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The color to display.
        /// </summary>
        internal static string Win_UltraWinToolbars_PopupColorPickerToolActionList_P_SelectedColor_Desc {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_PopupColorPickerToolActionList_P_SelectedColor_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Color.
        /// </summary>
        internal static string Win_UltraWinToolbars_PopupColorPickerToolActionList_P_SelectedColor_Text {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_PopupColorPickerToolActionList_P_SelectedColor_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If true the ui to select an automatic color is displayed..
        /// </summary>
        internal static string Win_UltraWinToolbars_PopupColorPickerToolActionList_P_ShowAutomaticColor_Desc {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_PopupColorPickerToolActionList_P_ShowAutomaticColor_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Automatic Color.
        /// </summary>
        internal static string Win_UltraWinToolbars_PopupColorPickerToolActionList_P_ShowAutomaticColor_Text {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_PopupColorPickerToolActionList_P_ShowAutomaticColor_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If true the ui to select a transparent color is displayed..
        /// </summary>
        internal static string Win_UltraWinToolbars_PopupColorPickerToolActionList_P_ShowTransparentColor_Desc {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_PopupColorPickerToolActionList_P_ShowTransparentColor_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Transparent Color.
        /// </summary>
        internal static string Win_UltraWinToolbars_PopupColorPickerToolActionList_P_ShowTransparentColor_Text {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_PopupColorPickerToolActionList_P_ShowTransparentColor_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The control displayed in the popup.
        /// </summary>
        internal static string Win_UltraWinToolbars_PopupControlContainerToolActionList_P_Control_Desc {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_PopupControlContainerToolActionList_P_Control_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Control.
        /// </summary>
        internal static string Win_UltraWinToolbars_PopupControlContainerToolActionList_P_Control_Text {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_PopupControlContainerToolActionList_P_Control_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value of the Filters property cannot be a PopupGalleryFilterBar..
        /// </summary>
        internal static string Win_UltraWinToolbars_PopupGalleryFilterBar_Error {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_PopupGalleryFilterBar_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No instance of the specified filter could be found in the gallery&apos;s filters collection..
        /// </summary>
        internal static string Win_UltraWinToolbars_PopupGalleryTool_FilterKeyNotFound {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_PopupGalleryTool_FilterKeyNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No instance of the specified item could be found in the gallery&apos;s items collection..
        /// </summary>
        internal static string Win_UltraWinToolbars_PopupGalleryTool_ItemKeyNotFound {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_PopupGalleryTool_ItemKeyNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (none).
        /// </summary>
        internal static string Win_UltraWinToolbars_PopupGalleryTool_ItemReferenceConverter_None {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_PopupGalleryTool_ItemReferenceConverter_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Available Tools.
        /// </summary>
        internal static string Win_UltraWinToolbars_PopupMenuDesigner_AvailableTools {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_PopupMenuDesigner_AvailableTools", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Menu.
        /// </summary>
        internal static string Win_UltraWinToolbars_PopupMenuDesigner_CurrentMenu {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_PopupMenuDesigner_CurrentMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to What commands would you like in your new menu? Choose them from the right, and click the arrow to copy them to the left.
        /// </summary>
        internal static string Win_UltraWinToolbars_PopupMenuDesigner_Instructions {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_PopupMenuDesigner_Instructions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Menu.
        /// </summary>
        internal static string Win_UltraWinToolbars_PopupMenuDesigner_NewMenu {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_PopupMenuDesigner_NewMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Whether the side strip is initially displayed when the menu is displayed.
        /// </summary>
        internal static string Win_UltraWinToolbars_PopupMenuToolActionList_P_IsSideStripVisible_Desc {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_PopupMenuToolActionList_P_IsSideStripVisible_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is Side Strip Visible.
        /// </summary>
        internal static string Win_UltraWinToolbars_PopupMenuToolActionList_P_IsSideStripVisible_Text {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_PopupMenuToolActionList_P_IsSideStripVisible_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Style of item when menu is displayed.
        /// </summary>
        internal static string Win_UltraWinToolbars_PopupMenuToolActionList_P_PopupStyle_Desc {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_PopupMenuToolActionList_P_PopupStyle_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Popup Style.
        /// </summary>
        internal static string Win_UltraWinToolbars_PopupMenuToolActionList_P_PopupStyle_Text {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_PopupMenuToolActionList_P_PopupStyle_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text to be displayed in the side strip, or nothing (&apos;empty&apos;) for default..
        /// </summary>
        internal static string Win_UltraWinToolbars_PopupMenuToolActionList_P_SideStripText_Desc {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_PopupMenuToolActionList_P_SideStripText_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Side Strip Text.
        /// </summary>
        internal static string Win_UltraWinToolbars_PopupMenuToolActionList_P_SideStripText_Text {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_PopupMenuToolActionList_P_SideStripText_Text", resourceCulture);
            }
        }
    }
}
