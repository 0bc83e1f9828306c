namespace TalviNix.UI.Resources.Strings {
    internal partial class Infragistics {
        
        internal static string Win_UltraWinToolbars_CustomizeToolKeyExistsError {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeToolKeyExistsError", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeToolKeyExistsErrorTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeToolKeyExistsErrorTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeToolPropertiesLiteral {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeToolPropertiesLiteral", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeToolTypeAllTypes {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeToolTypeAllTypes", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeToolTypeButton {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeToolTypeButton", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeToolTypeButtonInstanceName {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeToolTypeButtonInstanceName", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeToolTypeCombobox {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeToolTypeCombobox", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeToolTypeComboboxInstanceName {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeToolTypeComboboxInstanceName", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeToolTypeControlContainer {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeToolTypeControlContainer", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeToolTypeControlContainerInstanceName {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeToolTypeControlContainerInstanceName", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeToolTypeFontList {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeToolTypeFontList", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeToolTypeFontListInstanceName {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeToolTypeFontListInstanceName", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeToolTypeLabel {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeToolTypeLabel", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeToolTypeLabelInstanceName {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeToolTypeLabelInstanceName", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeToolTypeList {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeToolTypeList", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeToolTypeListInstanceName {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeToolTypeListInstanceName", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeToolTypeMaskedEdit {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeToolTypeMaskedEdit", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeToolTypeMaskedEditInstanceName {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeToolTypeMaskedEditInstanceName", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeToolTypeMDIWindowList {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeToolTypeMDIWindowList", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeToolTypeMDIWindowListInstanceName {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeToolTypeMDIWindowListInstanceName", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeToolTypePopupColorList {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeToolTypePopupColorList", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeToolTypePopupColorListInstanceName {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeToolTypePopupColorListInstanceName", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeToolTypePopupControlContainer {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeToolTypePopupControlContainer", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeToolTypePopupControlContainerInstanceName {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeToolTypePopupControlContainerInstanceName", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeToolTypePopupGallery {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeToolTypePopupGallery", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeToolTypePopupGalleryInstanceName {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeToolTypePopupGalleryInstanceName", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeToolTypePopupMenu {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeToolTypePopupMenu", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeToolTypePopupMenuInstanceName {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeToolTypePopupMenuInstanceName", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeToolTypeProgressBar {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeToolTypeProgressBar", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeToolTypeProgressBarInstanceName {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeToolTypeProgressBarInstanceName", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeToolTypeStateButton {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeToolTypeStateButton", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeToolTypeStateButtonInstanceName {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeToolTypeStateButtonInstanceName", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeToolTypeTaskPane {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeToolTypeTaskPane", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeToolTypeTaskPaneInstanceName {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeToolTypeTaskPaneInstanceName", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeToolTypeTextbox {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeToolTypeTextbox", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeToolTypeTextboxInstanceName {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeToolTypeTextboxInstanceName", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_DefaultAction_ButtonTool_On_Toolbar {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_DefaultAction_ButtonTool_On_Toolbar", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_DefaultAction_Item_On_Menu {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_DefaultAction_Item_On_Menu", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_DefaultAction_Popup_Closed {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_DefaultAction_Popup_Closed", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_DefaultAction_Popup_Opened {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_DefaultAction_Popup_Opened", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_DefaultAction_RibbonCaptionButton {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_DefaultAction_RibbonCaptionButton", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_DefaultAction_RibbonGroupButtonClose {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_DefaultAction_RibbonGroupButtonClose", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_DefaultAction_RibbonGroupButtonOpen {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_DefaultAction_RibbonGroupButtonOpen", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_DefaultAction_RibbonPagerButton {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_DefaultAction_RibbonPagerButton", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_DefaultApplicationName {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_DefaultApplicationName", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_DefaultCaptionForFileMenuButton {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_DefaultCaptionForFileMenuButton", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_DefaultReservedKeyTipToolTipText {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_DefaultReservedKeyTipToolTipText", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_DefaultReservedKeyTipToolTipTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_DefaultReservedKeyTipToolTipTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_DescToolTipDlgNewBlankWeb {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_DescToolTipDlgNewBlankWeb", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_DescToolTipDlgNewWebPage {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_DescToolTipDlgNewWebPage", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_DescToolTipDlgNoHelp {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_DescToolTipDlgNoHelp", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_DescToolTipDlgNoHelp1 {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_DescToolTipDlgNoHelp1", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_DeserializationError {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_DeserializationError", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_DesignMiniToolbar {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_DesignMiniToolbar", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_DisableOffice2007UICompatibility {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_DisableOffice2007UICompatibility", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_DockAreaNameSuffix {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_DockAreaNameSuffix", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_DockWithinContainerNotTopLevelForm {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_DockWithinContainerNotTopLevelForm", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_DragToolErrorTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_DragToolErrorTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_EnableOffice2007UICompatibility {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_EnableOffice2007UICompatibility", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ErrorMessageCaption {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ErrorMessageCaption", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ExistingToolDlg_Category {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ExistingToolDlg_Category", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ExistingToolDlg_Close {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ExistingToolDlg_Close", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ExistingToolDlg_Insert {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ExistingToolDlg_Insert", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ExistingToolDlg_Title {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ExistingToolDlg_Title", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ExistingToolDlg_ToolType {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ExistingToolDlg_ToolType", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_FontListTool_Exception_CannotSetValueList {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_FontListTool_Exception_CannotSetValueList", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_GalleryFilterListClosedDefaultAction {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_GalleryFilterListClosedDefaultAction", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_GalleryFilterListOpenedDefaultAction {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_GalleryFilterListOpenedDefaultAction", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_GalleryItemButtonDefaultAction {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_GalleryItemButtonDefaultAction", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_GalleryItemStateButtonDefaultAction {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_GalleryItemStateButtonDefaultAction", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_GalleryPreviewButton_Row {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_GalleryPreviewButton_Row", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_GalleryPreviewButton_RowRange {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_GalleryPreviewButton_RowRange", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_GalleryPreviewDropDown_ToolTipTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_GalleryPreviewDropDown_ToolTipTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_GroupsCollectionEditorDlg_Add {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_GroupsCollectionEditorDlg_Add", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_GroupsCollectionEditorDlg_AllGroupsNotInAnyFilter {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_GroupsCollectionEditorDlg_AllGroupsNotInAnyFilter", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_GroupsCollectionEditorDlg_AllGroupsNotInThisFilter {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_GroupsCollectionEditorDlg_AllGroupsNotInThisFilter", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_GroupsCollectionEditorDlg_AvailableGroupsCaption {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_GroupsCollectionEditorDlg_AvailableGroupsCaption", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_GroupsCollectionEditorDlg_Cancel {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_GroupsCollectionEditorDlg_Cancel", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_GroupsCollectionEditorDlg_GroupsInFilterCaption {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_GroupsCollectionEditorDlg_GroupsInFilterCaption", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_GroupsCollectionEditorDlg_OK {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_GroupsCollectionEditorDlg_OK", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_GroupsCollectionEditorDlg_Remove {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_GroupsCollectionEditorDlg_Remove", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_HideRibbonButtonCaption {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_HideRibbonButtonCaption", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImageEditor_LoadFileFilter {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImageEditor_LoadFileFilter", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImageEditor_LoadFileTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImageEditor_LoadFileTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImageEditor_LoadImageError {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImageEditor_LoadImageError", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImageEditor_SaveFileFilter {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImageEditor_SaveFileFilter", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImageEditor_SaveFileTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImageEditor_SaveFileTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImageEditor_SaveImageError {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImageEditor_SaveImageError", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImgSelectionCtrlImageListLargeNotSet {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImgSelectionCtrlImageListLargeNotSet", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImgSelectionCtrlImageListSmallNotSet {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImgSelectionCtrlImageListSmallNotSet", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImgSelectionCtrlRemoveImage {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImgSelectionCtrlRemoveImage", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImgSelectionCtrlSelFromFile {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImgSelectionCtrlSelFromFile", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImgSelectionCtrlSelFromImgList {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImgSelectionCtrlSelFromImgList", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportDlgAddImagesToImageList {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportDlgAddImagesToImageList", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportDlgAddToLargeImageList {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportDlgAddToLargeImageList", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportDlgAddToSmallImageList {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportDlgAddToSmallImageList", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportDlgAssign {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportDlgAssign", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportDlgAssignImagesToImageProp {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportDlgAssignImagesToImageProp", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportDlgAssignToLargeImage {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportDlgAssignToLargeImage", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportDlgAssignToSmallImage {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportDlgAssignToSmallImage", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportDlgCancel {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportDlgCancel", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportDlgImport {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportDlgImport", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportDlgImported {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportDlgImported", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportDlgImporting {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportDlgImporting", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportDlgImportMainMenu {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportDlgImportMainMenu", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportDlgImportToolbarControls {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportDlgImportToolbarControls", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportDlgMenuImport {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportDlgMenuImport", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportDlgOptions {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportDlgOptions", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportDlgSelectToolbarControls {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportDlgSelectToolbarControls", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportMainMenuDlg_ImportError {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportMainMenuDlg_ImportError", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportMainMenuDlg_ImportErrorTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportMainMenuDlg_ImportErrorTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportMainMenuDlg_ImportSuccessful {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportMainMenuDlg_ImportSuccessful", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportMainMenuDlg_ImportSuccessfulTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportMainMenuDlg_ImportSuccessfulTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportToolbarControlsDlg_ImportError {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportToolbarControlsDlg_ImportError", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportToolbarControlsDlg_ImportErrorTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportToolbarControlsDlg_ImportErrorTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportToolbarControlsDlg_ImportSuccessful {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportToolbarControlsDlg_ImportSuccessful", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportToolbarControlsDlg_ImportSuccessfulTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportToolbarControlsDlg_ImportSuccessfulTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportToolsWizard_Back {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportToolsWizard_Back", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportToolsWizard_Cancel {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportToolsWizard_Cancel", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportToolsWizard_Caption {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportToolsWizard_Caption", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportToolsWizard_Category {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportToolsWizard_Category", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportToolsWizard_ChooseLayoutOverview {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportToolsWizard_ChooseLayoutOverview", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportToolsWizard_ChooseLayoutSubtitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportToolsWizard_ChooseLayoutSubtitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportToolsWizard_ChooseLayoutTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportToolsWizard_ChooseLayoutTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportToolsWizard_FileNameTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportToolsWizard_FileNameTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportToolsWizard_Finish {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportToolsWizard_Finish", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportToolsWizard_ImportingSubtitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportToolsWizard_ImportingSubtitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportToolsWizard_ImportingTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportToolsWizard_ImportingTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportToolsWizard_ImportTaskMenuTools {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportToolsWizard_ImportTaskMenuTools", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportToolsWizard_ImportTaskRootTools {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportToolsWizard_ImportTaskRootTools", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportToolsWizard_ImportTaskToolbars {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportToolsWizard_ImportTaskToolbars", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportToolsWizard_Key {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportToolsWizard_Key", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportToolsWizard_Next {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportToolsWizard_Next", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ImportToolsWizard_OpenLayoutFilter {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ImportToolsWizard_OpenLayoutFilter", resourceCulture);
            }
        }
    }
}
