namespace TalviNix.UI.Resources.Strings {
    internal partial class Infragistics {
        
        internal static string Win_UltraWinToolbars_ConvertToolDlg_NotVisibleOnToolbars {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ConvertToolDlg_NotVisibleOnToolbars", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ConvertToolDlg_NotVisibleOnVertToolbars {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ConvertToolDlg_NotVisibleOnVertToolbars", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ConvertToolDlg_OK {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ConvertToolDlg_OK", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ConvertToolDlg_OwnerColumn {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ConvertToolDlg_OwnerColumn", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ConvertToolDlg_OwnerDescriptionMenu {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ConvertToolDlg_OwnerDescriptionMenu", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ConvertToolDlg_OwnerDescriptionOther {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ConvertToolDlg_OwnerDescriptionOther", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ConvertToolDlg_OwnerDescriptionToolbar {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ConvertToolDlg_OwnerDescriptionToolbar", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ConvertToolDlg_Title {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ConvertToolDlg_Title", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ConvertToolDlg_ToolInstances {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ConvertToolDlg_ToolInstances", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_ConvertToolDlg_ToolKey {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_ConvertToolDlg_ToolKey", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomDlgNewToolBarCancel {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomDlgNewToolBarCancel", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomDlgNewToolBarLocation {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomDlgNewToolBarLocation", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomDlgNewToolBarTBName {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomDlgNewToolBarTBName", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomDlgNewToolBarTBOK {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomDlgNewToolBarTBOK", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomDlgNewToolBarTBType {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomDlgNewToolBarTBType", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomDlgNewToolBarUTB {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomDlgNewToolBarUTB", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomDlgRenameToolBar_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomDlgRenameToolBar_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomDlgRenameToolBarTBName {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomDlgRenameToolBarTBName", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomDlgRenameToolBarTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomDlgRenameToolBarTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_Customize {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_Customize", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeAddToolbarError {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeAddToolbarError", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeAddToolbarErrorTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeAddToolbarErrorTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeAddToolError {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeAddToolError", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeAddToolErrorTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeAddToolErrorTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeCategoryAllCommands {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeCategoryAllCommands", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeCategoryUnassigned {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeCategoryUnassigned", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeConfirmResetUsageData {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeConfirmResetUsageData", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeConfirmResetUsageDataTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeConfirmResetUsageDataTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeConfirmShortcutRemoval {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeConfirmShortcutRemoval", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeConfirmShortcutRemovalTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeConfirmShortcutRemovalTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeConfirmToolbarDelete {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeConfirmToolbarDelete", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeConfirmToolbarDeleteTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeConfirmToolbarDeleteTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeConfirmToolbarReset {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeConfirmToolbarReset", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeConfirmToolbarResetTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeConfirmToolbarResetTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeConfirmToolDelete {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeConfirmToolDelete", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeConfirmToolDeleteTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeConfirmToolDeleteTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeCreateToolError {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeCreateToolError", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeCreateToolErrorTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeCreateToolErrorTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_AllProps {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_AllProps", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_AlwaysShowFullMenus {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_AlwaysShowFullMenus", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_AlwaysShowFullMenus_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_AlwaysShowFullMenus_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_BasicProps {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_BasicProps", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_CantModifyInheritedToolbarProperties {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_CantModifyInheritedToolbarProperties", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_CantModifyInheritedToolProperties {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_CantModifyInheritedToolProperties", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_Caption {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_Caption", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_CaptionCategoryKey {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_CaptionCategoryKey", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_CategoriesMidAmp {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_CategoriesMidAmp", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_Category {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_Category", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_CloseNoAmp {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_CloseNoAmp", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_Commands {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_Commands", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_CommandsEndAmp {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_CommandsEndAmp", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_CreateCopyOfTool {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_CreateCopyOfTool", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_CustomizeMain {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_CustomizeMain", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_CustomizeMain_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_CustomizeMain_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_Delete {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_Delete", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_Delete_Tool_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_Delete_Tool_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_Delete_Toolbar_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_Delete_Toolbar_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_Delete1 {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_Delete1", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_DeleteTool {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_DeleteTool", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_Description {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_Description", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_Enabled {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_Enabled", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_EnabledVisible {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_EnabledVisible", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_FloatingToolbarFadeDelay {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_FloatingToolbarFadeDelay", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_FloatingToolbarFadeDelay_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_FloatingToolbarFadeDelay_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_Image {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_Image", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_Import {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_Import", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_ImportMenusFromForm {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_ImportMenusFromForm", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_ImportToolbarsFromForm {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_ImportToolbarsFromForm", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_Key {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_Key", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_KeyboardBeginAmp {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_KeyboardBeginAmp", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_KeyboardBeginAmp_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_KeyboardBeginAmp_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_LargeIconsOnMenus {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_LargeIconsOnMenus", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_LargeIconsOnMenus_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_LargeIconsOnMenus_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_LargeIconsOnToolbars {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_LargeIconsOnToolbars", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_LargeIconsOnToolbars_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_LargeIconsOnToolbars_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_LargeImage {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_LargeImage", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_ListFontNamesInTheirFont {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_ListFontNamesInTheirFont", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_ListFontNamesInTheirFont_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_ListFontNamesInTheirFont_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_LoadSave {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_LoadSave", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_LoadSave_ToolTip {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_LoadSave_ToolTip", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_MenuAnimations {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_MenuAnimations", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_MenuAnimations_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_MenuAnimations_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_Milliseconds {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_Milliseconds", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_ModifySelection {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_ModifySelection", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_ModifySelection_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_ModifySelection_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_New {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_New", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_New_Toolbar_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_New_Toolbar_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_NewBeginAmp {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_NewBeginAmp", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_NewTool {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_NewTool", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_NewToolbar {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_NewToolbar", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_Options {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_Options", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_Other {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_Other", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_PersonalizedMenusAndToolbars {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_PersonalizedMenusAndToolbars", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_PgTools {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_PgTools", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_PopupMenuDesigner {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_PopupMenuDesigner", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_QuestionProperties {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_QuestionProperties", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_RearrangeCommands {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_RearrangeCommands", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_RearrangeCommands_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_RearrangeCommands_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_Rename {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_Rename", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_Rename_Toolbar_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_Rename_Toolbar_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_RenameAmp {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_RenameAmp", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_Reset_Toolbar_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_Reset_Toolbar_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_ResetAmp {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_ResetAmp", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_ResetMidAmp {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_ResetMidAmp", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_ResetMyUsageData {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_ResetMyUsageData", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_ResetMyUsageData_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_ResetMyUsageData_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_SelectedCommand {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_SelectedCommand", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_Shortcut {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_Shortcut", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_ShowFullMenusAfterAShortDelay {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_ShowFullMenusAfterAShortDelay", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_ShowFullMenusAfterAShortDelay_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_ShowFullMenusAfterAShortDelay_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_ShowScreenTipsOnToolbars {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_ShowScreenTipsOnToolbars", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_ShowScreenTipsOnToolbars_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_ShowScreenTipsOnToolbars_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_ShowShortcutKeysInScreenTips {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_ShowShortcutKeysInScreenTips", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_ShowShortcutKeysInScreenTips_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_ShowShortcutKeysInScreenTips_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_SmallImage {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_SmallImage", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_SortCommands {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_SortCommands", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_SortToolsAlphabetically {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_SortToolsAlphabetically", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_Toolbars {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_Toolbars", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_ToolbarsList {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_ToolbarsList", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_Tools {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_Tools", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_ToolsByCategory {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_ToolsByCategory", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialog_Visible {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialog_Visible", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialogContextMenuSortCommandsLiteral {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialogContextMenuSortCommandsLiteral", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialogContextMenuSortToolsLiteral {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialogContextMenuSortToolsLiteral", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDialogGenerateToolClickCodeTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDialogGenerateToolClickCodeTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgAddCommand_Cancel {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgAddCommand_Cancel", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgAddCommand_Categories {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgAddCommand_Categories", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgAddCommand_Choose {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgAddCommand_Choose", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgAddCommand_Commands {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgAddCommand_Commands", resourceCulture);
            }
        }
    }
}
