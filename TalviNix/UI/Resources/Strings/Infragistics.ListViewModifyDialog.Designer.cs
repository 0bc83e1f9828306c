namespace TalviNix.UI.Resources.Strings {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Infragistics {
        
        internal static string Win_SupportDialogs_ListViewDesigner_Column_Properties_MultipleColumnsSelected {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ListViewDesigner_Column_Properties_MultipleColumnsSelected", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ListViewDesigner_Column_Properties_NoColumnsSelected {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ListViewDesigner_Column_Properties_NoColumnsSelected", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ListViewDesigner_Column_Properties_SingleColumnSelected {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ListViewDesigner_Column_Properties_SingleColumnSelected", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ListViewDesigner_Columns_ToolbarButton_AddColumn {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ListViewDesigner_Columns_ToolbarButton_AddColumn", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ListViewDesigner_Columns_ToolbarButton_MoveSelectedColumnsDown {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ListViewDesigner_Columns_ToolbarButton_MoveSelectedColumnsDown", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ListViewDesigner_Columns_ToolbarButton_MoveSelectedColumnsUp {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ListViewDesigner_Columns_ToolbarButton_MoveSelectedColumnsUp", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ListViewDesigner_Columns_ToolbarButton_RemoveSelectedColumns {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ListViewDesigner_Columns_ToolbarButton_RemoveSelectedColumns", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ListViewDesigner_Columns_ToolbarButton_SortColumnsAsDetailsView {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ListViewDesigner_Columns_ToolbarButton_SortColumnsAsDetailsView", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ListViewDesigner_Columns_ToolbarButton_SortColumnsAsTilesView {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ListViewDesigner_Columns_ToolbarButton_SortColumnsAsTilesView", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ListViewDesigner_ItemsAndSubItems_Items {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ListViewDesigner_ItemsAndSubItems_Items", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ListViewDesigner_ItemsAndSubItems_MultipleItemsSelected {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ListViewDesigner_ItemsAndSubItems_MultipleItemsSelected", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ListViewDesigner_ItemsAndSubItems_MultipleSubItemsSelected {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ListViewDesigner_ItemsAndSubItems_MultipleSubItemsSelected", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ListViewDesigner_ItemsAndSubItems_NoItemsToSelectMessage {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ListViewDesigner_ItemsAndSubItems_NoItemsToSelectMessage", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ListViewDesigner_ItemsAndSubItems_NothingSelected {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ListViewDesigner_ItemsAndSubItems_NothingSelected", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ListViewDesigner_ItemsAndSubItems_SelectASingleItemMessage {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ListViewDesigner_ItemsAndSubItems_SelectASingleItemMessage", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ListViewDesigner_ItemsAndSubItems_SingleItemSelected {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ListViewDesigner_ItemsAndSubItems_SingleItemSelected", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ListViewDesigner_ItemsAndSubItems_SingleSubItemSelected {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ListViewDesigner_ItemsAndSubItems_SingleSubItemSelected", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ListViewDesigner_ItemsAndSubItems_SubItems {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ListViewDesigner_ItemsAndSubItems_SubItems", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ListViewDesigner_Node_ControlLevelProperties {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ListViewDesigner_Node_ControlLevelProperties", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ListViewDesigner_Node_ItemSettings {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ListViewDesigner_Node_ItemSettings", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ListViewDesigner_Node_ViewSettings {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ListViewDesigner_Node_ViewSettings", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ListViewDesigner_Node_ViewSettings_Details {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ListViewDesigner_Node_ViewSettings_Details", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ListViewDesigner_Node_ViewSettings_Icons {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ListViewDesigner_Node_ViewSettings_Icons", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ListViewDesigner_Node_ViewSettings_List {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ListViewDesigner_Node_ViewSettings_List", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ListViewDesigner_Node_ViewSettings_Thumbnails {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ListViewDesigner_Node_ViewSettings_Thumbnails", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ListViewDesigner_Node_ViewSettings_Tiles {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ListViewDesigner_Node_ViewSettings_Tiles", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ListViewDesigner_Tab_Caption_Columns {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ListViewDesigner_Tab_Caption_Columns", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ListViewDesigner_Tab_Caption_ControlLevelSettings {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ListViewDesigner_Tab_Caption_ControlLevelSettings", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ListViewDesigner_Tab_Caption_DataEntry {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ListViewDesigner_Tab_Caption_DataEntry", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ListViewDesigner_Tab_Caption_ItemsAndSubItems {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ListViewDesigner_Tab_Caption_ItemsAndSubItems", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ListViewDesigner_UltraListViewDesignerVerb {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ListViewDesigner_UltraListViewDesignerVerb", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ModifyDialog_Add {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ModifyDialog_Add", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ModifyDialog_CustomImageText {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ModifyDialog_CustomImageText", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ModifyDialog_DefaultableBoolean_Default {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ModifyDialog_DefaultableBoolean_Default", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ModifyDialog_DefaultableBoolean_False {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ModifyDialog_DefaultableBoolean_False", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ModifyDialog_DefaultableBoolean_True {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ModifyDialog_DefaultableBoolean_True", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ModifyDialog_DialogText {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ModifyDialog_DialogText", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ModifyDialog_GroupCaptionTab_Text {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ModifyDialog_GroupCaptionTab_Text", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ModifyDialog_GroupCollapsedTab_Text {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ModifyDialog_GroupCollapsedTab_Text", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ModifyDialog_GroupLabel_PreferredSize {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ModifyDialog_GroupLabel_PreferredSize", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ModifyDialog_HeaderCaptionText {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ModifyDialog_HeaderCaptionText", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ModifyDialog_HeaderCustomImageText {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ModifyDialog_HeaderCustomImageText", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ModifyDialog_HeaderSizingBehaviorsText {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ModifyDialog_HeaderSizingBehaviorsText", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ModifyDialog_Label_CanCollapse {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ModifyDialog_Label_CanCollapse", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ModifyDialog_ListViewLarge_NoImagesAvailable {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ModifyDialog_ListViewLarge_NoImagesAvailable", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ModifyDialog_ListViewSmall_NoImagesAvailable {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ModifyDialog_ListViewSmall_NoImagesAvailable", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ModifyDialog_OpenImageDialog_Error {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ModifyDialog_OpenImageDialog_Error", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ModifyDialog_OpenImageDialog_Filter {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ModifyDialog_OpenImageDialog_Filter", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ModifyDialog_OpenImageDialog_FilterAllFiles {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ModifyDialog_OpenImageDialog_FilterAllFiles", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ModifyDialog_OpenImageDialog_FilterImageFiles {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ModifyDialog_OpenImageDialog_FilterImageFiles", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ModifyDialog_OpenImageDialog_Title {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ModifyDialog_OpenImageDialog_Title", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ModifyDialog_Remove {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ModifyDialog_Remove", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ModifyDialog_RibbonGroup {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ModifyDialog_RibbonGroup", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ModifyDialog_RibbonTab {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ModifyDialog_RibbonTab", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ModifyDialog_RibbonToolSize_Default {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ModifyDialog_RibbonToolSize_Default", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ModifyDialog_RibbonToolSize_ImageOnly {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ModifyDialog_RibbonToolSize_ImageOnly", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ModifyDialog_RibbonToolSize_Large {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ModifyDialog_RibbonToolSize_Large", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ModifyDialog_RibbonToolSize_Normal {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ModifyDialog_RibbonToolSize_Normal", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ModifyDialog_SelectAnImage {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ModifyDialog_SelectAnImage", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ModifyDialog_Tool {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ModifyDialog_Tool", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ModifyDialog_ToolLabel_MinimumSize {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ModifyDialog_ToolLabel_MinimumSize", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ModifyDialog_ToolLabel_PreferredSize {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ModifyDialog_ToolLabel_PreferredSize", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ModifyDialog_ToolLargeTab_Text {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ModifyDialog_ToolLargeTab_Text", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ModifyDialog_ToolSmallTab_Text {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ModifyDialog_ToolSmallTab_Text", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_QATCustomizer_Header_CustomizeQuickAccessToolbar {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_QATCustomizer_Header_CustomizeQuickAccessToolbar", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_QATCustomizer_Header_CustomizeTheQuickAccessToolbar {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_QATCustomizer_Header_CustomizeTheQuickAccessToolbar", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_QATCustomizer_Header_QuickAccessToolbarSettings {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_QATCustomizer_Header_QuickAccessToolbarSettings", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_QATCustomizer_Label_ShowBelowRibbon {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_QATCustomizer_Label_ShowBelowRibbon", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_RibbonCustomizationDialog_TabQAT_Text {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_RibbonCustomizationDialog_TabQAT_Text", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_RibbonCustomizationDialog_TabRibbon_Text {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_RibbonCustomizationDialog_TabRibbon_Text", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_RibbonCustomizationDialog_Title {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_RibbonCustomizationDialog_Title", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_RibbonCustomizer_ButtonNewTab_Text {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_RibbonCustomizer_ButtonNewTab_Text", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_RibbonCustomizer_Header_CustomizeRibbon {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_RibbonCustomizer_Header_CustomizeRibbon", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_RibbonCustomizer_Header_CustomizeRibbonSettings {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_RibbonCustomizer_Header_CustomizeRibbonSettings", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_RibbonCustomizer_Header_CustomizeTheRibbon {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_RibbonCustomizer_Header_CustomizeTheRibbon", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_RibbonCustomizer_TreeNode_CreateNewGroup {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_RibbonCustomizer_TreeNode_CreateNewGroup", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_RibbonCustomizer_TreeNode_NewGroup {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_RibbonCustomizer_TreeNode_NewGroup", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_RibbonCustomizer_TreeNode_NewTab {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_RibbonCustomizer_TreeNode_NewTab", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_RibbonCustomizer_TreeNodeButtonHide_Text {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_RibbonCustomizer_TreeNodeButtonHide_Text", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_RibbonCustomizer_TreeNodeButtonHide_Title {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_RibbonCustomizer_TreeNodeButtonHide_Title", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_RibbonCustomizer_TreeNodeButtonModify_Text {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_RibbonCustomizer_TreeNodeButtonModify_Text", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_RibbonCustomizer_TreeNodeButtonModify_Title {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_RibbonCustomizer_TreeNodeButtonModify_Title", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_RibbonCustomizer_TreeNodeButtonRemove_Text {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_RibbonCustomizer_TreeNodeButtonRemove_Text", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_RibbonCustomizer_TreeNodeButtonRemove_Title {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_RibbonCustomizer_TreeNodeButtonRemove_Title", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_RibbonCustomizer_TreeNodeButtonShow_Text {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_RibbonCustomizer_TreeNodeButtonShow_Text", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_RibbonCustomizer_TreeNodeButtonShow_Title {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_RibbonCustomizer_TreeNodeButtonShow_Title", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ToolTipLabel_ToolTip {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ToolTipLabel_ToolTip", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_ToolTipTextBox_ToolTip {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_ToolTipTextBox_ToolTip", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_UltraFormattedLinkLabelActionList_M_EditButtonsLeft_Description {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_UltraFormattedLinkLabelActionList_M_EditButtonsLeft_Description", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_UltraFormattedLinkLabelActionList_M_EditButtonsLeft_DisplayName {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_UltraFormattedLinkLabelActionList_M_EditButtonsLeft_DisplayName", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_UltraFormattedLinkLabelActionList_M_EditButtonsRight_Description {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_UltraFormattedLinkLabelActionList_M_EditButtonsRight_Description", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_UltraFormattedLinkLabelActionList_M_EditButtonsRight_DisplayName {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_UltraFormattedLinkLabelActionList_M_EditButtonsRight_DisplayName", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_UltraFormattedLinkLabelActionList_P_AutoSize_DisplayName {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_UltraFormattedLinkLabelActionList_P_AutoSize_DisplayName", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_UltraFormattedLinkLabelActionList_P_BorderStyle_DisplayName {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_UltraFormattedLinkLabelActionList_P_BorderStyle_DisplayName", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_UltraFormattedLinkLabelActionList_P_TextHAlign_DisplayName {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_UltraFormattedLinkLabelActionList_P_TextHAlign_DisplayName", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_UltraFormattedLinkLabelActionList_P_TextVAlign_DisplayName {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_UltraFormattedLinkLabelActionList_P_TextVAlign_DisplayName", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_UltraFormattedLinkLabelActionList_P_Value_DisplayName {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_UltraFormattedLinkLabelActionList_P_Value_DisplayName", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_UltraFormattedLinkLabelActionList_P_WrapText_DisplayName {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_UltraFormattedLinkLabelActionList_P_WrapText_DisplayName", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_UltraGridFilterUIProvider_AfterOperand {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_UltraGridFilterUIProvider_AfterOperand", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_UltraGridFilterUIProvider_AllDatesInPeriod_Menu {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_UltraGridFilterUIProvider_AllDatesInPeriod_Menu", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_UltraGridFilterUIProvider_BeforeOperand {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_UltraGridFilterUIProvider_BeforeOperand", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_UltraGridFilterUIProvider_BeginsWithOperand {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_UltraGridFilterUIProvider_BeginsWithOperand", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_UltraGridFilterUIProvider_BetweenOperand {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_UltraGridFilterUIProvider_BetweenOperand", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_UltraGridFilterUIProvider_ContainsOperand {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_UltraGridFilterUIProvider_ContainsOperand", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_UltraGridFilterUIProvider_CustomFilter {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_UltraGridFilterUIProvider_CustomFilter", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_UltraGridFilterUIProvider_DoesNotContainOperand {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_UltraGridFilterUIProvider_DoesNotContainOperand", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_UltraGridFilterUIProvider_DoesNotEqualOperand {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_UltraGridFilterUIProvider_DoesNotEqualOperand", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_UltraGridFilterUIProvider_EndsWithOperand {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_UltraGridFilterUIProvider_EndsWithOperand", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_UltraGridFilterUIProvider_EqualsOperand {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_UltraGridFilterUIProvider_EqualsOperand", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_UltraGridFilterUIProvider_GreaterThanOperand {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_UltraGridFilterUIProvider_GreaterThanOperand", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_UltraGridFilterUIProvider_GreaterThanOrEqualToOperand {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_UltraGridFilterUIProvider_GreaterThanOrEqualToOperand", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_UltraGridFilterUIProvider_LessThanOperand {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_UltraGridFilterUIProvider_LessThanOperand", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_UltraGridFilterUIProvider_LessThanOrEqualToOperand {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_UltraGridFilterUIProvider_LessThanOrEqualToOperand", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_UltraGridFilterUIProvider_P_About {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_UltraGridFilterUIProvider_P_About", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_UltraGridFilterUIProvider_P_UseOsThemes {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_UltraGridFilterUIProvider_P_UseOsThemes", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_UltraListViewActionList_P_CheckBoxStyle {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_UltraListViewActionList_P_CheckBoxStyle", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_UltraListViewActionList_P_ItemSettings_AllowEdit {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_UltraListViewActionList_P_ItemSettings_AllowEdit", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_UltraListViewActionList_P_ItemSettings_HotTracking {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_UltraListViewActionList_P_ItemSettings_HotTracking", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_UltraListViewActionList_P_Value_View {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_UltraListViewActionList_P_Value_View", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_UltraRibbonCustomizationProvider_P_About {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_UltraRibbonCustomizationProvider_P_About", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_URLLabel_ToolTip {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_URLLabel_ToolTip", resourceCulture);
            }
        }

        internal static string Win_SupportDialogs_URLTextBox_ToolTip {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_URLTextBox_ToolTip", resourceCulture);
            }
        }

        internal static string Win_TabManagerCloseButton {
            get {
                return ResourceManager.GetString("Win_TabManagerCloseButton", resourceCulture);
            }
        }

        internal static string Win_TabManagerScrollFirst {
            get {
                return ResourceManager.GetString("Win_TabManagerScrollFirst", resourceCulture);
            }
        }
    }
}
