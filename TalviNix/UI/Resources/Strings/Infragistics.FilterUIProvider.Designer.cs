namespace TalviNix.UI.Resources.Strings {
    internal partial class Infragistics {
        
        internal static string Win_SupportDialogs_CustomizationControlBase_P_MoveDownButtonImage {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_CustomizationControlBase_P_MoveDownButtonImage", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_CustomizationControlBase_P_MoveUpButtonImage {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_CustomizationControlBase_P_MoveUpButtonImage", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_CustomizationControlBase_P_NewTabButtonImage {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_CustomizationControlBase_P_NewTabButtonImage", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_CustomizationControlBase_Tool_Hide {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_CustomizationControlBase_Tool_Hide", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_CustomizationControlBase_Tool_Modify {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_CustomizationControlBase_Tool_Modify", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_CustomizationControlBase_Tool_MoveDown {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_CustomizationControlBase_Tool_MoveDown", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_CustomizationControlBase_Tool_MoveTo {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_CustomizationControlBase_Tool_MoveTo", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_CustomizationControlBase_Tool_MoveUp {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_CustomizationControlBase_Tool_MoveUp", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_CustomizationControlBase_Tool_NewGroup {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_CustomizationControlBase_Tool_NewGroup", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_CustomizationControlBase_Tool_NewTab {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_CustomizationControlBase_Tool_NewTab", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_CustomizationControlBase_Tool_Remove {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_CustomizationControlBase_Tool_Remove", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_CustomizationControlBase_Tool_ResetDropDown_ResetQAT {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_CustomizationControlBase_Tool_ResetDropDown_ResetQAT", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_CustomizationControlBase_Tool_ResetDropDown_ResetRibbon {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_CustomizationControlBase_Tool_ResetDropDown_ResetRibbon", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_CustomizationControlBase_Tool_ResetDropDown_ResetSelectedTab {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_CustomizationControlBase_Tool_ResetDropDown_ResetSelectedTab", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_CustomizationControlBase_Tool_ResetQAT {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_CustomizationControlBase_Tool_ResetQAT", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_CustomizationControlBase_Tool_ResetRibbon {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_CustomizationControlBase_Tool_ResetRibbon", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_CustomizationControlBase_Tool_ResetTab {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_CustomizationControlBase_Tool_ResetTab", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_CustomizationControlBase_Tool_Show {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_CustomizationControlBase_Tool_Show", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_CustomizationControlBase_TreeNode_CustomGroups {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_CustomizationControlBase_TreeNode_CustomGroups", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_CustomizationControlBase_TreeNode_CustomTabs {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_CustomizationControlBase_TreeNode_CustomTabs", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_CustomizationControlBase_TreeNode_MainTabs {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_CustomizationControlBase_TreeNode_MainTabs", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_EmbedInXMLCheckbox_ToolTip {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_EmbedInXMLCheckbox_ToolTip", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProvider_CancelButton {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProvider_CancelButton", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProvider_E_AfterMenuPopulate {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProvider_E_AfterMenuPopulate", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProvider_E_BeforeMenuPopulate {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProvider_E_BeforeMenuPopulate", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProvider_E_ButtonToolClick {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProvider_E_ButtonToolClick", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProvider_E_ColumnFilterNull {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProvider_E_ColumnFilterNull", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProvider_Menu_ClearFilter {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProvider_Menu_ClearFilter", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProvider_Menu_CustomFilters {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProvider_Menu_CustomFilters", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProvider_Menu_DateFilters {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProvider_Menu_DateFilters", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProvider_Menu_NumberFilters {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProvider_Menu_NumberFilters", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProvider_Menu_TextFilters {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProvider_Menu_TextFilters", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProvider_OKButton {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProvider_OKButton", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProvider_P_ButtonSettings {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProvider_P_ButtonSettings", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProvider_P_MenuSettings {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProvider_P_MenuSettings", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProvider_P_TreeSettings {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProvider_P_TreeSettings", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProvider_P_ViewStyle {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProvider_P_ViewStyle", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProviderButtonSettings_P_CancelAppearance {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProviderButtonSettings_P_CancelAppearance", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProviderButtonSettings_P_CancelHotTrackAppearance {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProviderButtonSettings_P_CancelHotTrackAppearance", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProviderButtonSettings_P_CancelPressedAppearance {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProviderButtonSettings_P_CancelPressedAppearance", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProviderButtonSettings_P_OkAppearance {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProviderButtonSettings_P_OkAppearance", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProviderButtonSettings_P_OkHotTrackAppearance {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProviderButtonSettings_P_OkHotTrackAppearance", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProviderButtonSettings_P_OkPressedAppearance {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProviderButtonSettings_P_OkPressedAppearance", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProviderButtonSettings_P_ShowOkCancel {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProviderButtonSettings_P_ShowOkCancel", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProviderMenuSettings_P_Appearance {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProviderMenuSettings_P_Appearance", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProviderMenuSettings_P_CheckedAppearance {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProviderMenuSettings_P_CheckedAppearance", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProviderMenuSettings_P_HotTrackAppearance {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProviderMenuSettings_P_HotTrackAppearance", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProviderMenuSettings_P_IconAreaAppearance {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProviderMenuSettings_P_IconAreaAppearance", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProviderMenuSettings_P_ImageList {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProviderMenuSettings_P_ImageList", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProviderMenuSettings_P_ImageSize {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProviderMenuSettings_P_ImageSize", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProviderMenuSettings_P_RightAlignedMenus {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProviderMenuSettings_P_RightAlignedMenus", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProviderMenuSettings_P_ToolAppearance {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProviderMenuSettings_P_ToolAppearance", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProviderTreeSettings_P_Appearance {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProviderTreeSettings_P_Appearance", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProviderTreeSettings_P_DateHierarchyLevel {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProviderTreeSettings_P_DateHierarchyLevel", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProviderTreeSettings_P_DrawsFocusRect {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProviderTreeSettings_P_DrawsFocusRect", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProviderTreeSettings_P_ExpansionIndicatorColor {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProviderTreeSettings_P_ExpansionIndicatorColor", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProviderTreeSettings_P_ExpansionIndicatorImageCollapsed {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProviderTreeSettings_P_ExpansionIndicatorImageCollapsed", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProviderTreeSettings_P_ExpansionIndicatorImageCollapsedHotTracked {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProviderTreeSettings_P_ExpansionIndicatorImageCollapsedHotTracked", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProviderTreeSettings_P_ExpansionIndicatorImageExpanded {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProviderTreeSettings_P_ExpansionIndicatorImageExpanded", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProviderTreeSettings_P_ExpansionIndicatorImageExpandedHotTracked {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProviderTreeSettings_P_ExpansionIndicatorImageExpandedHotTracked", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProviderTreeSettings_P_ExpansionIndicatorPadding {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProviderTreeSettings_P_ExpansionIndicatorPadding", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProviderTreeSettings_P_ExpansionIndicatorSize {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProviderTreeSettings_P_ExpansionIndicatorSize", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProviderTreeSettings_P_HideExpansionIndicators {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProviderTreeSettings_P_HideExpansionIndicators", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProviderTreeSettings_P_HideSelection {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProviderTreeSettings_P_HideSelection", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProviderTreeSettings_P_Indent {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProviderTreeSettings_P_Indent", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProviderTreeSettings_P_NodeConnectorColor {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProviderTreeSettings_P_NodeConnectorColor", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProviderTreeSettings_P_ShowLines {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProviderTreeSettings_P_ShowLines", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FilterUIProviderTreeSettings_P_ShowRootLines {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FilterUIProviderTreeSettings_P_ShowRootLines", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Ampersand {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Ampersand", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Back_Color {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Back_Color", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Bold {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Bold", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Center {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Center", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Copy {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Copy", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Cut {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Cut", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Font {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Font", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Font_List {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Font_List", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Font_Size {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Font_Size", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Greater_than {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Greater_than", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Horizontal_Line {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Horizontal_Line", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Hyperlink {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Hyperlink", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Image {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Image", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Italics {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Italics", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Justify {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Justify", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Left_Align {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Left_Align", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Less_than {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Less_than", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Line_Break {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Line_Break", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Paragraph {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Paragraph", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Paste {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Paste", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Redo {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Redo", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Right_Align {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Right_Align", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Text_Color {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Text_Color", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Underline {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Underline", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Undo {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Undo", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_Dialog_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_Dialog_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_Dialog_Title {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_Dialog_Title", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_BackColor {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_BackColor", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_BackColor_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_BackColor_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_BackColor_Reset_Button_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_BackColor_Reset_Button_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_Bold {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_Bold", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_Bold_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_Bold_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_Dialog_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_Dialog_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_Dialog_Title {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_Dialog_Title", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_FontName {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_FontName", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_FontName_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_FontName_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_FontName_Reset_Button_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_FontName_Reset_Button_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_FontSize_Reset_Button_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_FontSize_Reset_Button_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_ForeColor {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_ForeColor", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_ForeColor_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_ForeColor_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_ForeColor_Reset_Button_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_ForeColor_Reset_Button_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_GroupHeader_Edit {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_GroupHeader_Edit", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_GroupHeader_Edit_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_GroupHeader_Edit_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_GroupHeader_Preview {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_GroupHeader_Preview", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_GroupHeader_Preview_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_GroupHeader_Preview_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_Italic {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_Italic", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_Italic_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_Italic_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_PreviewText {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_PreviewText", resourceCulture);
            }
        }
    }
}
