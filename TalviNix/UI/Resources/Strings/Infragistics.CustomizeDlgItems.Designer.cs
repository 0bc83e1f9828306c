namespace TalviNix.UI.Resources.Strings {
    internal partial class Infragistics {
        
        internal static string Win_UltraWinToolbars_CustomizeDlgAddCommand_OK {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgAddCommand_OK", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgAddCommand_Title {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgAddCommand_Title", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgAddCommand_Title_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgAddCommand_Title_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgBeginGrp {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgBeginGrp", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgButtonGroup {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgButtonGroup", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgClearLargeImage {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgClearLargeImage", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgClearSmallImage {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgClearSmallImage", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgConvertToolType {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgConvertToolType", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgCopyButtonImage {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgCopyButtonImage", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgCopyOf {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgCopyOf", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgDefStyle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgDefStyle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgDelete {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgDelete", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgDescOnMenu {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgDescOnMenu", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgEditButtonImage {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgEditButtonImage", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgGenerateCode_ClearAllTools {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgGenerateCode_ClearAllTools", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgGenerateCode_Close {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgGenerateCode_Close", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgGenerateCode_CopyToClipboard {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgGenerateCode_CopyToClipboard", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgGenerateCode_CSharp {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgGenerateCode_CSharp", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgGenerateCode_GenerateComments {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgGenerateCode_GenerateComments", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgGenerateCode_PlaceCodeHereComment_CSharp {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgGenerateCode_PlaceCodeHereComment_CSharp", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgGenerateCode_PlaceCodeHereComment_VB {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgGenerateCode_PlaceCodeHereComment_VB", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgGenerateCode_SelectAllCode {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgGenerateCode_SelectAllCode", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgGenerateCode_SelectAllTools {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgGenerateCode_SelectAllTools", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgGenerateCode_SelectLanguageOptions {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgGenerateCode_SelectLanguageOptions", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgGenerateCode_SelectTools {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgGenerateCode_SelectTools", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgGenerateCode_Title {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgGenerateCode_Title", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgGenerateCode_VB {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgGenerateCode_VB", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgGenerateCode_ViewGeneratedCode {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgGenerateCode_ViewGeneratedCode", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgImageAndText {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgImageAndText", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgImagesMenu {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgImagesMenu", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgInsertExistingItem {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgInsertExistingItem", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgInsertNewItem {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgInsertNewItem", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgInsertNewToolsMenu {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgInsertNewToolsMenu", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgKbd_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgKbd_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgKbdAssign {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgKbdAssign", resourceCulture);
            }
        }

        internal static string Win_UltraWinToolbars_CustomizeDlgKbdAssign_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgKbdAssign_AccessibleDescription", resourceCulture);
            }
        }

        internal static string Win_UltraWinToolbars_CustomizeDlgKbdCat {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgKbdCat", resourceCulture);
            }
        }

        internal static string Win_UltraWinToolbars_CustomizeDlgKbdCmd {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgKbdCmd", resourceCulture);
            }
        }

        internal static string Win_UltraWinToolbars_CustomizeDlgKbdDesc {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgKbdDesc", resourceCulture);
            }
        }

        internal static string Win_UltraWinToolbars_CustomizeDlgKbdRemoveRemove {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgKbdRemoveRemove", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgKbdRemoveRemove_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgKbdRemoveRemove_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgKbdResetAll {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgKbdResetAll", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgKbdResetAll_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgKbdResetAll_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgKbdSpecCmd {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgKbdSpecCmd", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgKbdSpecShrtcut {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgKbdSpecShrtcut", resourceCulture);
            }
        }

        internal static string Win_UltraWinToolbars_CustomizeDlgKbdTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgKbdTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgMinRibbonSizeMenu {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgMinRibbonSizeMenu", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgName {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgName", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgNewToolAdd {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgNewToolAdd", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgNewToolCaption {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgNewToolCaption", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgNewToolCategory {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgNewToolCategory", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgNewToolCustomizerCaption {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgNewToolCustomizerCaption", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgNewToolKey {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgNewToolKey", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgNewToolTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgNewToolTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgNewToolType {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgNewToolType", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgPasteButtonImage {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgPasteButtonImage", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgPreferredRibbonSizeMenu {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgPreferredRibbonSizeMenu", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_Add {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_Add", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_Add_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_Add_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_Choose {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_Choose", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_Close {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_Close", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_Commands {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_Commands", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_Delete {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_Delete", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_Delete_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_Delete_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_MenuBar {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_MenuBar", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_MenuBar_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_MenuBar_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_ModifySelection {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_ModifySelection", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_ModifySelection_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_ModifySelection_AccessibleDescri" +
                        "ption", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_MoveDown {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_MoveDown", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_MoveDown_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_MoveDown_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_MoveUp {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_MoveUp", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_MoveUp_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_MoveUp_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_Reset {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_Reset", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_Reset_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_Reset_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_ResetMenuMessage {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_ResetMenuMessage", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_ResetMenuTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_ResetMenuTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_ResetToolbarMessage {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_ResetToolbarMessage", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_ResetToolbarTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_ResetToolbarTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_Title {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_Title", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_Title_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_Title_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_Toolbar {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_Toolbar", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_Toolbar_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgRearrangeCommands_Toolbar_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgRecentlyUsed {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgRecentlyUsed", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgRecentlyUsed1 {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgRecentlyUsed1", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgReset {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgReset", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgResetButtonImage {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgResetButtonImage", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgRibbonSize_Default {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgRibbonSize_Default", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgRibbonSize_ImageOnly {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgRibbonSize_ImageOnly", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgRibbonSize_Large {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgRibbonSize_Large", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgRibbonSize_Normal {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgRibbonSize_Normal", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgSelectControlMenu {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgSelectControlMenu", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgSelectedToolTypeLiteral {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgSelectedToolTypeLiteral", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgSelectedToolTypeLiteralNone {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgSelectedToolTypeLiteralNone", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgSelectObjectPropertyTab {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgSelectObjectPropertyTab", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgSetLargeImage {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgSetLargeImage", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgSetSmallImage {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgSetSmallImage", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgTextOnAlways {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgTextOnAlways", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgTextOnlyInMenus {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgTextOnlyInMenus", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgTextOnlyInMenus1 {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgTextOnlyInMenus1", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgTooltipCreateNewTool {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgTooltipCreateNewTool", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDlgTooltipDeleteTool {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDlgTooltipDeleteTool", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDuplicateToolbarMessage {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDuplicateToolbarMessage", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDuplicateToolbarTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDuplicateToolbarTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDuplicateToolMessage {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDuplicateToolMessage", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeDuplicateToolTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeDuplicateToolTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeEmptyCategoryLiteral {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeEmptyCategoryLiteral", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Category_Actions {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Category_Actions", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Category_Brush_Sizes {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Category_Brush_Sizes", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Category_Eraser_Brush_Size {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Category_Eraser_Brush_Size", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Category_File {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Category_File", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Category_Format {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Category_Format", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Category_Gradient_Styles {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Category_Gradient_Styles", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Category_Menus {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Category_Menus", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Category_Move_Image {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Category_Move_Image", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Category_Palette {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Category_Palette", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Category_Text_Tools {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Category_Text_Tools", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Category_Tools {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Category_Tools", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Category_View {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Category_View", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_HslFormat {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_HslFormat", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_PositionFormat {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_PositionFormat", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_RgbFormat {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_RgbFormat", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_SaveChanges {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_SaveChanges", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_SizeFormat {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_SizeFormat", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Title {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Title", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Title_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Title_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_16_Colors {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_16_Colors", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_16_Colors_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_16_Colors_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_BackColor {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_BackColor", resourceCulture);
            }
        }
    }
}
