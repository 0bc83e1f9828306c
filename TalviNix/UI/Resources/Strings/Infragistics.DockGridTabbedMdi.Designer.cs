namespace TalviNix.UI.Resources.Strings {
    internal partial class Infragistics {

        internal static string Win_TabManagerScrollLast {
            get {
                return ResourceManager.GetString("Win_TabManagerScrollLast", resourceCulture);
            }
        }
        
        internal static string Win_TabManagerScrollNext {
            get {
                return ResourceManager.GetString("Win_TabManagerScrollNext", resourceCulture);
            }
        }
        
        internal static string Win_TabManagerScrollNextPage {
            get {
                return ResourceManager.GetString("Win_TabManagerScrollNextPage", resourceCulture);
            }
        }
        
        internal static string Win_TabManagerScrollPrevious {
            get {
                return ResourceManager.GetString("Win_TabManagerScrollPrevious", resourceCulture);
            }
        }
        
        internal static string Win_TabManagerScrollPreviousPage {
            get {
                return ResourceManager.GetString("Win_TabManagerScrollPreviousPage", resourceCulture);
            }
        }
        
        internal static string Win_TabManagerTabListButton {
            get {
                return ResourceManager.GetString("Win_TabManagerTabListButton", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinDock_ContextMenuAutoHide {
            get {
                return ResourceManager.GetString("Win_UltraWinDock_ContextMenuAutoHide", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinDock_ContextMenuDockable {
            get {
                return ResourceManager.GetString("Win_UltraWinDock_ContextMenuDockable", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinDock_ContextMenuFloating {
            get {
                return ResourceManager.GetString("Win_UltraWinDock_ContextMenuFloating", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinDock_ContextMenuHide {
            get {
                return ResourceManager.GetString("Win_UltraWinDock_ContextMenuHide", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinDock_NavigatorDefaultMdiListCaption {
            get {
                return ResourceManager.GetString("Win_UltraWinDock_NavigatorDefaultMdiListCaption", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinDock_NavigatorDefaultPaneListCaption {
            get {
                return ResourceManager.GetString("Win_UltraWinDock_NavigatorDefaultPaneListCaption", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinDock_PaneButtonToolTipClose {
            get {
                return ResourceManager.GetString("Win_UltraWinDock_PaneButtonToolTipClose", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinDock_PaneButtonToolTipMaximize {
            get {
                return ResourceManager.GetString("Win_UltraWinDock_PaneButtonToolTipMaximize", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinDock_PaneButtonToolTipMenu {
            get {
                return ResourceManager.GetString("Win_UltraWinDock_PaneButtonToolTipMenu", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinDock_PaneButtonToolTipMinimize {
            get {
                return ResourceManager.GetString("Win_UltraWinDock_PaneButtonToolTipMinimize", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinDock_PaneButtonToolTipPin {
            get {
                return ResourceManager.GetString("Win_UltraWinDock_PaneButtonToolTipPin", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinDock_PaneButtonToolTipRestoreDown {
            get {
                return ResourceManager.GetString("Win_UltraWinDock_PaneButtonToolTipRestoreDown", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinDock_PaneButtonToolTipRestoreUp {
            get {
                return ResourceManager.GetString("Win_UltraWinDock_PaneButtonToolTipRestoreUp", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinDock_PaneButtonToolTipUnpin {
            get {
                return ResourceManager.GetString("Win_UltraWinDock_PaneButtonToolTipUnpin", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinGrid_FilterClearButtonToolTip_RowSelector {
            get {
                return ResourceManager.GetString("Win_UltraWinGrid_FilterClearButtonToolTip_RowSelector", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinGrid_RowFilterDropDown_Operator_Contains {
            get {
                return ResourceManager.GetString("Win_UltraWinGrid_RowFilterDropDown_Operator_Contains", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinGrid_RowFilterDropDown_Operator_DoesNotContain {
            get {
                return ResourceManager.GetString("Win_UltraWinGrid_RowFilterDropDown_Operator_DoesNotContain", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinGrid_RowFilterDropDown_Operator_DoesNotEndWith {
            get {
                return ResourceManager.GetString("Win_UltraWinGrid_RowFilterDropDown_Operator_DoesNotEndWith", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinGrid_RowFilterDropDown_Operator_DoesNotMatch {
            get {
                return ResourceManager.GetString("Win_UltraWinGrid_RowFilterDropDown_Operator_DoesNotMatch", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinGrid_RowFilterDropDown_Operator_DoesNotStartWith {
            get {
                return ResourceManager.GetString("Win_UltraWinGrid_RowFilterDropDown_Operator_DoesNotStartWith", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinGrid_RowFilterDropDown_Operator_EndsWith {
            get {
                return ResourceManager.GetString("Win_UltraWinGrid_RowFilterDropDown_Operator_EndsWith", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinGrid_RowFilterDropDown_Operator_Like {
            get {
                return ResourceManager.GetString("Win_UltraWinGrid_RowFilterDropDown_Operator_Like", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinGrid_RowFilterDropDown_Operator_Match {
            get {
                return ResourceManager.GetString("Win_UltraWinGrid_RowFilterDropDown_Operator_Match", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinGrid_RowFilterDropDown_Operator_NotLike {
            get {
                return ResourceManager.GetString("Win_UltraWinGrid_RowFilterDropDown_Operator_NotLike", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinGrid_RowFilterDropDown_Operator_StartsWith {
            get {
                return ResourceManager.GetString("Win_UltraWinGrid_RowFilterDropDown_Operator_StartsWith", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinGrid_RowFilterDropDownAllItem {
            get {
                return ResourceManager.GetString("Win_UltraWinGrid_RowFilterDropDownAllItem", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinGrid_RowFilterDropDownBlanksItem {
            get {
                return ResourceManager.GetString("Win_UltraWinGrid_RowFilterDropDownBlanksItem", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinGrid_RowFilterDropDownCustomItem {
            get {
                return ResourceManager.GetString("Win_UltraWinGrid_RowFilterDropDownCustomItem", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinGrid_RowFilterDropDownEquals {
            get {
                return ResourceManager.GetString("Win_UltraWinGrid_RowFilterDropDownEquals", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinGrid_RowFilterDropDownGreaterThan {
            get {
                return ResourceManager.GetString("Win_UltraWinGrid_RowFilterDropDownGreaterThan", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinGrid_RowFilterDropDownGreaterThanOrEqualTo {
            get {
                return ResourceManager.GetString("Win_UltraWinGrid_RowFilterDropDownGreaterThanOrEqualTo", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinGrid_RowFilterDropDownLessThan {
            get {
                return ResourceManager.GetString("Win_UltraWinGrid_RowFilterDropDownLessThan", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinGrid_RowFilterDropDownLessThanOrEqualTo {
            get {
                return ResourceManager.GetString("Win_UltraWinGrid_RowFilterDropDownLessThanOrEqualTo", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinGrid_RowFilterDropDownLike {
            get {
                return ResourceManager.GetString("Win_UltraWinGrid_RowFilterDropDownLike", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinGrid_RowFilterDropDownMatch {
            get {
                return ResourceManager.GetString("Win_UltraWinGrid_RowFilterDropDownMatch", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinGrid_RowFilterDropDownNonBlanksItem {
            get {
                return ResourceManager.GetString("Win_UltraWinGrid_RowFilterDropDownNonBlanksItem", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinGrid_RowFilterDropDownNotEquals {
            get {
                return ResourceManager.GetString("Win_UltraWinGrid_RowFilterDropDownNotEquals", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinTabbedMdi_MenuItemCancel {
            get {
                return ResourceManager.GetString("Win_UltraWinTabbedMdi_MenuItemCancel", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinTabbedMdi_MenuItemClose {
            get {
                return ResourceManager.GetString("Win_UltraWinTabbedMdi_MenuItemClose", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinTabbedMdi_MenuItemMaximize {
            get {
                return ResourceManager.GetString("Win_UltraWinTabbedMdi_MenuItemMaximize", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinTabbedMdi_MenuItemMoveToNextGroup {
            get {
                return ResourceManager.GetString("Win_UltraWinTabbedMdi_MenuItemMoveToNextGroup", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinTabbedMdi_MenuItemMoveToPreviousGroup {
            get {
                return ResourceManager.GetString("Win_UltraWinTabbedMdi_MenuItemMoveToPreviousGroup", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinTabbedMdi_MenuItemNewHorizontalGroup {
            get {
                return ResourceManager.GetString("Win_UltraWinTabbedMdi_MenuItemNewHorizontalGroup", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinTabbedMdi_MenuItemNewVerticalGroup {
            get {
                return ResourceManager.GetString("Win_UltraWinTabbedMdi_MenuItemNewVerticalGroup", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AccessibleDescription_RibbonPagerButtonLeft {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AccessibleDescription_RibbonPagerButtonLeft", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AccessibleDescription_RibbonPagerButtonRight {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AccessibleDescription_RibbonPagerButtonRight", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AccessibleName_ApplicationMenu {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AccessibleName_ApplicationMenu", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AccessibleName_ApplicationMenuButton {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AccessibleName_ApplicationMenuButton", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AccessibleName_ApplicationMenuFooterToolbar {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AccessibleName_ApplicationMenuFooterToolbar", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AccessibleName_ApplicationMenuLeftArea {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AccessibleName_ApplicationMenuLeftArea", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AccessibleName_ApplicationMenuRightArea {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AccessibleName_ApplicationMenuRightArea", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AccessibleName_DialogBoxLauncher {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AccessibleName_DialogBoxLauncher", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AccessibleName_DockBottom {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AccessibleName_DockBottom", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AccessibleName_DockLeft {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AccessibleName_DockLeft", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AccessibleName_DockRight {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AccessibleName_DockRight", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AccessibleName_DockTop {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AccessibleName_DockTop", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AccessibleName_MiniToolbar {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AccessibleName_MiniToolbar", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AccessibleName_NavigationToolbarBackButton {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AccessibleName_NavigationToolbarBackButton", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AccessibleName_NavigationToolbarForwardButton {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AccessibleName_NavigationToolbarForwardButton", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AccessibleName_NavigationToolbarRecentHistoryButton {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AccessibleName_NavigationToolbarRecentHistoryButton", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AccessibleName_QatQuickCustomizeTool {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AccessibleName_QatQuickCustomizeTool", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AccessibleName_QuickAccessToolbar {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AccessibleName_QuickAccessToolbar", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AccessibleName_Ribbon {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AccessibleName_Ribbon", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AccessibleName_RibbonCaption {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AccessibleName_RibbonCaption", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AccessibleName_RibbonCaptionButtonClose {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AccessibleName_RibbonCaptionButtonClose", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AccessibleName_RibbonCaptionButtonContextHelp {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AccessibleName_RibbonCaptionButtonContextHelp", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AccessibleName_RibbonCaptionButtonMaximize {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AccessibleName_RibbonCaptionButtonMaximize", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AccessibleName_RibbonCaptionButtonMinimize {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AccessibleName_RibbonCaptionButtonMinimize", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AccessibleName_RibbonCaptionButtonRestoreDown {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AccessibleName_RibbonCaptionButtonRestoreDown", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AccessibleName_RibbonCaptionButtonRestoreUp {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AccessibleName_RibbonCaptionButtonRestoreUp", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AccessibleName_RibbonGroupArea {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AccessibleName_RibbonGroupArea", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AccessibleName_RibbonPagerButtonLeft {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AccessibleName_RibbonPagerButtonLeft", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AccessibleName_RibbonPagerButtonRight {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AccessibleName_RibbonPagerButtonRight", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AccessibleName_RibbonTabItemToolbar {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AccessibleName_RibbonTabItemToolbar", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AccessibleName_RibbonTabs {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AccessibleName_RibbonTabs", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AccessibleName_Toolbar {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AccessibleName_Toolbar", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AddGalleryToQuickAccessToolbar {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AddGalleryToQuickAccessToolbar", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AddGroupDlg_AllItems {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AddGroupDlg_AllItems", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AddGroupDlg_AllUnassignedItems {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AddGroupDlg_AllUnassignedItems", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AddGroupDlg_NoItems {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AddGroupDlg_NoItems", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AddGroupDlg_Note {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AddGroupDlg_Note", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AddGroupDlg_SelectItemsCaption {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AddGroupDlg_SelectItemsCaption", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AddRemoveButtons {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AddRemoveButtons", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AddRibbonGroupButtonCaption {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AddRibbonGroupButtonCaption", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_AddToQuickAccessToolbar {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_AddToQuickAccessToolbar", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ApplicationMenuArea_MaxWidthCannotBeNegative {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ApplicationMenuArea_MaxWidthCannotBeNegative", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ApplicationMenuArea_MinWidthCannotBeNegative {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ApplicationMenuArea_MinWidthCannotBeNegative", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ApplicationMenuDefaultKeyTip {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ApplicationMenuDefaultKeyTip", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_BringIntoViewItemNotInPreview {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_BringIntoViewItemNotInPreview", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CannotAddPopupRibbonGroupToQat {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CannotAddPopupRibbonGroupToQat", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CannotChangeAutoThresholdWhenCompatibilityIsEnabled {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CannotChangeAutoThresholdWhenCompatibilityIsEnabled", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CannotEnableCompatibilityWhenNotOnTopLevelForm {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CannotEnableCompatibilityWhenNotOnTopLevelForm", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CantAddExternalToolbar {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CantAddExternalToolbar", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CantBringIntoViewIfDropDownClosed {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CantBringIntoViewIfDropDownClosed", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CantBringIntoViewIfPreviewHidden {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CantBringIntoViewIfPreviewHidden", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ChangeChangeStyleWhenCompatibilityIsEnabled {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ChangeChangeStyleWhenCompatibilityIsEnabled", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ChangeHideAppMenuWhenCompatibilityIsEnabled {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ChangeHideAppMenuWhenCompatibilityIsEnabled", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ChangeHideQatWhenCompatibilityIsEnabled {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ChangeHideQatWhenCompatibilityIsEnabled", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ChangeUseCustomizeWhenCompatibilityIsEnabled {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ChangeUseCustomizeWhenCompatibilityIsEnabled", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ColumnSpanMustBePositive {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ColumnSpanMustBePositive", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ComboBoxToolActionList_P_AutoComplete_Desc {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ComboBoxToolActionList_P_AutoComplete_Desc", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ComboBoxToolActionList_P_AutoComplete_Text {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ComboBoxToolActionList_P_AutoComplete_Text", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ComboBoxToolActionList_P_DropDownListAlignment_Desc {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ComboBoxToolActionList_P_DropDownListAlignment_Desc", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ComboBoxToolActionList_P_DropDownListAlignment_Text {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ComboBoxToolActionList_P_DropDownListAlignment_Text", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ComboBoxToolActionList_P_DropDownStyle_Desc {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ComboBoxToolActionList_P_DropDownStyle_Desc", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ComboBoxToolActionList_P_DropDownStyle_Text {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ComboBoxToolActionList_P_DropDownStyle_Text", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ComboBoxToolActionList_P_SortStyle_Desc {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ComboBoxToolActionList_P_SortStyle_Desc", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ComboBoxToolActionList_P_SortStyle_Text {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ComboBoxToolActionList_P_SortStyle_Text", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ComboBoxToolActionList_P_ValueListItems_Desc {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ComboBoxToolActionList_P_ValueListItems_Desc", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ComboBoxToolActionList_P_ValueListItems_Text {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ComboBoxToolActionList_P_ValueListItems_Text", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ComboBoxToolActionList_ValueList_Header {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ComboBoxToolActionList_ValueList_Header", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ContentArea_MinimumDistanceFromTop_Exception {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ContentArea_MinimumDistanceFromTop_Exception", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ContentArea_MinimumSpaceBetweenColumns_Exception {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ContentArea_MinimumSpaceBetweenColumns_Exception", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ContextualTabGroupKeyReserved {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ContextualTabGroupKeyReserved", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ControlContainerToolActionList_P_CanSetWidth_Desc {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ControlContainerToolActionList_P_CanSetWidth_Desc", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ControlContainerToolActionList_P_CanSetWidth_Text {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ControlContainerToolActionList_P_CanSetWidth_Text", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ControlContainerToolActionList_P_Control_Desc {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ControlContainerToolActionList_P_Control_Desc", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ControlContainerToolActionList_P_Control_Text {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ControlContainerToolActionList_P_Control_Text", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ControlContainerToolActionList_P_VerticalDisplayStyle_Desc {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ControlContainerToolActionList_P_VerticalDisplayStyle_Desc", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ControlContainerToolActionList_P_VerticalDisplayStyle_Text {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ControlContainerToolActionList_P_VerticalDisplayStyle_Text", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ControlNotSet {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ControlNotSet", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ConvertToolDlg_Cancel {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ConvertToolDlg_Cancel", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ConvertToolDlg_CurrentToolType {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ConvertToolDlg_CurrentToolType", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ConvertToolDlg_IndexColumn {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ConvertToolDlg_IndexColumn", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ConvertToolDlg_NewToolType {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ConvertToolDlg_NewToolType", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ConvertToolDlg_NotVisibleOnMenus {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ConvertToolDlg_NotVisibleOnMenus", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ConvertToolDlg_NotVisibleOnRibbonGroup {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ConvertToolDlg_NotVisibleOnRibbonGroup", resourceCulture);
            }
        }
    }
}
