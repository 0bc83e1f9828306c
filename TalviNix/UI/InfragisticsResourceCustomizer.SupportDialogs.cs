/*
 * Fills an Infragistics ResourceCustomizer with replacement text for the strings behind the
 * library's Win support dialogs: conditional formatting, ribbon and quick-access customization,
 * filter menus, the formatted link label editor and its font, hyperlink and image dialogs, the
 * glyph designer, the list view designer and the modify dialog. The single method runs 434
 * SetCustomizedString calls top to bottom, with no branching. Each call pairs a literal key with a
 * property read from the application's Resources.Strings.Infragistics class. The only state
 * involved is the customizer passed in, which ends up holding one entry per key.
 */
#nullable disable
using Infragistics.Shared;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using System.Drawing.Drawing2D;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSpellChecker;
using Infragistics.Win.UltraWinEditors;

namespace TalviNix.UI
{
    public sealed partial class InfragisticsResourceCustomizer
    {
        /// <summary>
        /// Copies every support-dialog string from the application's resources into the customizer,
        /// one key at a time. It never reassigns the parameter, so despite the ref modifier the
        /// caller's variable still points to the same object afterwards. If customizer is null, the
        /// first call throws NullReferenceException and no key is set. If reading any resource
        /// property throws, that exception propagates, and the keys set before it stay set while
        /// the ones after it are skipped. The method is private static, so only code inside this
        /// partial class can call it, and it needs no instance.
        /// </summary>
        private static void GetResourceStringsSupportDialogs(ref ResourceCustomizer customizer)
        {
            // Every call in this method follows one naming rule: the resource property is the key
            // with Win_SupportDialogs_ in front of it. For example, the key Button_Apply reads
            // Win_SupportDialogs_Button_Apply. A new entry should follow the same pattern so that
            // keys and resource names can be matched by eye. The key is only a string literal, so
            // the compiler cannot check it and a misspelt key builds without error. The property
            // name on the right is checked, and the build fails if that resource is renamed or
            // removed.
            customizer.SetCustomizedString("Button_Apply", Resources.Strings.Infragistics.Win_SupportDialogs_Button_Apply);
            // The unprefixed Button_Cancel is a separate key from
            // GlyphDesignerDialog_Button_Cancel and FilterUIProvider_CancelButton further down.
            // Each has its own resource property, so editing the text of one leaves the others
            // unchanged; to keep wording consistent, all of them must be updated.
            customizer.SetCustomizedString("Button_Cancel", Resources.Strings.Infragistics.Win_SupportDialogs_Button_Cancel);
            customizer.SetCustomizedString("Button_OK", Resources.Strings.Infragistics.Win_SupportDialogs_Button_OK);
            // The ConditionalFormatting_ keys run from here through the PropertyGrid label. They
            // cover the buttons that add, delete and move conditions, the form and edit captions,
            // the grid column headings, the legend, the logical-operator choices and the
            // comparison-operator names. Each gets its own resource, so a translator can word
            // every entry separately.
            customizer.SetCustomizedString("ConditionalFormatting_AddConditionAppearanceMappings", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_AddConditionAppearanceMappings);
            customizer.SetCustomizedString("ConditionalFormatting_AddConditionGroup_Button", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_AddConditionGroup_Button);
            customizer.SetCustomizedString("ConditionalFormatting_AddFormulaCondition_Button", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_AddFormulaCondition_Button);
            customizer.SetCustomizedString("ConditionalFormatting_AddOperatorCondition_Button", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_AddOperatorCondition_Button);
            customizer.SetCustomizedString("ConditionalFormatting_AddTrueCondition_Button", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_AddTrueCondition_Button);
            customizer.SetCustomizedString("ConditionalFormatting_ApplyAllMatchingConditions_Checkbox", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_ApplyAllMatchingConditions_Checkbox);
            // CreateConditionGroup_Form and the two Edit_ keys that follow are separate from the
            // AddConditionGroup_Button and AddFormulaCondition_Button keys above. A translation
            // that should read the same on a button and on its form has to be written into each
            // resource.
            customizer.SetCustomizedString("ConditionalFormatting_CreateConditionGroup_Form", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_CreateConditionGroup_Form);
            customizer.SetCustomizedString("ConditionalFormatting_DeleteCondition_Button", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_DeleteCondition_Button);
            customizer.SetCustomizedString("ConditionalFormatting_Edit_ConditionGroup", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_Edit_ConditionGroup);
            customizer.SetCustomizedString("ConditionalFormatting_Edit_FormulaCondition", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_Edit_FormulaCondition);
            // The four Grid_ keys sit next to each other and are set in the same way as the rest.
            // Each one is independent, so a later key never overwrites an earlier one unless the
            // key string itself is repeated.
            customizer.SetCustomizedString("ConditionalFormatting_Grid_IsCaseSensitive", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_Grid_IsCaseSensitive);
            customizer.SetCustomizedString("ConditionalFormatting_Grid_IsComplement", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_Grid_IsComplement);
            customizer.SetCustomizedString("ConditionalFormatting_Grid_Operator", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_Grid_Operator);
            customizer.SetCustomizedString("ConditionalFormatting_Grid_Value", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_Grid_Value);
            // The Legend_ keys mirror the condition kinds that the Add…_Button keys create:
            // condition group, formula, operator and true condition. Legend_Header is the fifth
            // key in the run. Adding a new condition kind would mean adding both a button key and
            // a legend key here.
            customizer.SetCustomizedString("ConditionalFormatting_Legend_ConditionGroup", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_Legend_ConditionGroup);
            customizer.SetCustomizedString("ConditionalFormatting_Legend_FormulaCondition", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_Legend_FormulaCondition);
            customizer.SetCustomizedString("ConditionalFormatting_Legend_Header", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_Legend_Header);
            customizer.SetCustomizedString("ConditionalFormatting_Legend_OperatorCondition", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_Legend_OperatorCondition);
            customizer.SetCustomizedString("ConditionalFormatting_Legend_TrueCondition", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_Legend_TrueCondition);
            // LogicalOperator_And and _Or bracket the _Header key because the list is in name
            // order, not display order. Where a call sits in this method has no effect on where
            // its text appears in a dialog.
            customizer.SetCustomizedString("ConditionalFormatting_LogicalOperator_And", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_LogicalOperator_And);
            customizer.SetCustomizedString("ConditionalFormatting_LogicalOperator_Header", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_LogicalOperator_Header);
            customizer.SetCustomizedString("ConditionalFormatting_LogicalOperator_Or", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_LogicalOperator_Or);
            customizer.SetCustomizedString("ConditionalFormatting_MoveDown_Button", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_MoveDown_Button);
            customizer.SetCustomizedString("ConditionalFormatting_MoveUp_Button", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_MoveUp_Button);
            // The seventeen ConditionalFormatting_Operator_ keys run from here to StartsWith. Each
            // comparison name is set on its own. They do not share resources with the
            // UltraGridFilterUIProvider_…Operand keys lower down, even where the names match, so
            // Equals here and EqualsOperand there must be translated separately.
            customizer.SetCustomizedString("ConditionalFormatting_Operator_Contains", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_Operator_Contains);
            customizer.SetCustomizedString("ConditionalFormatting_Operator_DoesNotContain", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_Operator_DoesNotContain);
            customizer.SetCustomizedString("ConditionalFormatting_Operator_DoesNotEndWith", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_Operator_DoesNotEndWith);
            customizer.SetCustomizedString("ConditionalFormatting_Operator_DoesNotMatch", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_Operator_DoesNotMatch);
            customizer.SetCustomizedString("ConditionalFormatting_Operator_DoesNotStartWith", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_Operator_DoesNotStartWith);
            customizer.SetCustomizedString("ConditionalFormatting_Operator_EndsWith", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_Operator_EndsWith);
            customizer.SetCustomizedString("ConditionalFormatting_Operator_Equals", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_Operator_Equals);
            customizer.SetCustomizedString("ConditionalFormatting_Operator_GreaterThan", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_Operator_GreaterThan);
            customizer.SetCustomizedString("ConditionalFormatting_Operator_GreaterThanOrEqualTo", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_Operator_GreaterThanOrEqualTo);
            // IsNullOrEmpty is the only operator key in this run that takes no comparison value in
            // its name. It is still set the same way, through a resource property built from the
            // key plus the Win_SupportDialogs_ prefix.
            customizer.SetCustomizedString("ConditionalFormatting_Operator_IsNullOrEmpty", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_Operator_IsNullOrEmpty);
            customizer.SetCustomizedString("ConditionalFormatting_Operator_LessThan", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_Operator_LessThan);
            customizer.SetCustomizedString("ConditionalFormatting_Operator_LessThanOrEqualTo", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_Operator_LessThanOrEqualTo);
            // Like and Match each have a negated partner key, NotLike and DoesNotMatch, with
            // different naming styles. Both names are copied here exactly as the keys are spelled,
            // because the key text, not its meaning, is what the customizer stores.
            customizer.SetCustomizedString("ConditionalFormatting_Operator_Like", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_Operator_Like);
            customizer.SetCustomizedString("ConditionalFormatting_Operator_Match", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_Operator_Match);
            customizer.SetCustomizedString("ConditionalFormatting_Operator_NotEquals", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_Operator_NotEquals);
            customizer.SetCustomizedString("ConditionalFormatting_Operator_NotLike", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_Operator_NotLike);
            customizer.SetCustomizedString("ConditionalFormatting_Operator_StartsWith", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_Operator_StartsWith);
            // PropertyGrid_Label closes the ConditionalFormatting_ run. All keys up to this point
            // share that prefix, so a search for it finds the whole conditional-formatting set in
            // one place.
            customizer.SetCustomizedString("ConditionalFormatting_PropertyGrid_Label", Resources.Strings.Infragistics.Win_SupportDialogs_ConditionalFormatting_PropertyGrid_Label);
            // The CustomizationControlBase_ keys run from here to the TreeNode_ entries. They
            // cover the import, export and reset buttons, file-format choices, dialog titles,
            // drop-down choices, headers, message boxes, the multiple-instances warning, node
            // texts, the keys with the P_ segment, the tool commands and the tree node names. The
            // three Button…_Text keys come first, and their matching Label…_Text keys appear a few
            // lines on.
            customizer.SetCustomizedString("CustomizationControlBase_ButtonExport_Text", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_ButtonExport_Text);
            customizer.SetCustomizedString("CustomizationControlBase_ButtonImport_Text", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_ButtonImport_Text);
            customizer.SetCustomizedString("CustomizationControlBase_ButtonReset_Text", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_ButtonReset_Text);
            // BinaryFormat and XMLFormat are two choices under the same Dialog_ stem.
            // DialogExport_Title and DialogImport_Title come after them only because of how the
            // names sort. Import and export each have their own title key, so the two dialogs can
            // be worded differently.
            customizer.SetCustomizedString("CustomizationControlBase_Dialog_BinaryFormat", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_Dialog_BinaryFormat);
            customizer.SetCustomizedString("CustomizationControlBase_Dialog_XMLFormat", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_Dialog_XMLFormat);
            customizer.SetCustomizedString("CustomizationControlBase_DialogExport_Title", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_DialogExport_Title);
            customizer.SetCustomizedString("CustomizationControlBase_DialogImport_Title", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_DialogImport_Title);
            // The eight DropDown_ keys each name one choice in a list. Each choice reads its own
            // resource, so adding a choice in a translation file alone has no effect until a
            // matching key line is added here.
            customizer.SetCustomizedString("CustomizationControlBase_DropDown_AllCommands", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_DropDown_AllCommands);
            customizer.SetCustomizedString("CustomizationControlBase_DropDown_AllTabs", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_DropDown_AllTabs);
            customizer.SetCustomizedString("CustomizationControlBase_DropDown_ApplicationMenu", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_DropDown_ApplicationMenu);
            customizer.SetCustomizedString("CustomizationControlBase_DropDown_Commands", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_DropDown_Commands);
            customizer.SetCustomizedString("CustomizationControlBase_DropDown_CustomTabsAndGroups", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_DropDown_CustomTabsAndGroups);
            customizer.SetCustomizedString("CustomizationControlBase_DropDown_MainTabs", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_DropDown_MainTabs);
            customizer.SetCustomizedString("CustomizationControlBase_DropDown_PopularCommands", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_DropDown_PopularCommands);
            customizer.SetCustomizedString("CustomizationControlBase_DropDown_ToolTabs", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_DropDown_ToolTabs);
            // Header_ChooseCommands, LabelImportExport_Text and LabelReset_Text are set one after
            // another. Nothing ties them together in this code, so changing one label does not
            // change the others.
            customizer.SetCustomizedString("CustomizationControlBase_Header_ChooseCommands", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_Header_ChooseCommands);
            customizer.SetCustomizedString("CustomizationControlBase_LabelImportExport_Text", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_LabelImportExport_Text);
            customizer.SetCustomizedString("CustomizationControlBase_LabelReset_Text", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_LabelReset_Text);
            customizer.SetCustomizedString("CustomizationControlBase_Link_CollapseAll", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_Link_CollapseAll);
            // ExportFailure and ImportFailure are separate message texts, so each failure path can
            // show its own wording. Reset_Caption and Reset_Text below follow the same pattern: a
            // caption and a body, each stored under its own key.
            customizer.SetCustomizedString("CustomizationControlBase_MessageBox_ExportFailure", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_MessageBox_ExportFailure);
            customizer.SetCustomizedString("CustomizationControlBase_MessageBox_ImportFailure", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_MessageBox_ImportFailure);
            customizer.SetCustomizedString("CustomizationControlBase_MessageBox_Reset_Caption", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_MessageBox_Reset_Caption);
            customizer.SetCustomizedString("CustomizationControlBase_MessageBox_Reset_Text", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_MessageBox_Reset_Text);
            // The multiple-instances warning is stored as six keys: a continue choice, two
            // MultipleTools parts, a OneTool text and separate error and warning titles. Part1 and
            // Part2 are set independently here, and this code does not join them.
            customizer.SetCustomizedString("CustomizationControlBase_MultipleInstancesWarning_Continue", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_MultipleInstancesWarning_Continue);
            customizer.SetCustomizedString("CustomizationControlBase_MultipleInstancesWarning_MultipleTools_Part1", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_MultipleInstancesWarning_MultipleTools_Part1);
            customizer.SetCustomizedString("CustomizationControlBase_MultipleInstancesWarning_MultipleTools_Part2", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_MultipleInstancesWarning_MultipleTools_Part2);
            customizer.SetCustomizedString("CustomizationControlBase_MultipleInstancesWarning_OneTool", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_MultipleInstancesWarning_OneTool);
            customizer.SetCustomizedString("CustomizationControlBase_MultipleInstancesWarning_TitleError", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_MultipleInstancesWarning_TitleError);
            customizer.SetCustomizedString("CustomizationControlBase_MultipleInstancesWarning_TitleWarning", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_MultipleInstancesWarning_TitleWarning);
            // NodeText_Custom, _Merged and _StringFormat are three node-text keys. StringFormat is
            // set like any other entry: the customizer is given the resource text as it is, with
            // no formatting applied in this method.
            customizer.SetCustomizedString("CustomizationControlBase_NodeText_Custom", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_NodeText_Custom);
            customizer.SetCustomizedString("CustomizationControlBase_NodeText_Merged", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_NodeText_Merged);
            customizer.SetCustomizedString("CustomizationControlBase_NodeText_StringFormat", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_NodeText_StringFormat);
            // The five P_ keys for images end in Image and hold text only. Like every entry here,
            // they give the customizer a string and never an image object.
            customizer.SetCustomizedString("CustomizationControlBase_P_AddButtonImage", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_P_AddButtonImage);
            customizer.SetCustomizedString("CustomizationControlBase_P_HeaderImage", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_P_HeaderImage);
            customizer.SetCustomizedString("CustomizationControlBase_P_MoveDownButtonImage", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_P_MoveDownButtonImage);
            customizer.SetCustomizedString("CustomizationControlBase_P_MoveUpButtonImage", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_P_MoveUpButtonImage);
            customizer.SetCustomizedString("CustomizationControlBase_P_NewTabButtonImage", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_P_NewTabButtonImage);
            // The Tool_ keys name commands such as Hide, Modify, the move commands, NewGroup,
            // NewTab, Remove, the reset variants and Show. Each command has its own resource, so a
            // command added to the library has no customized text until a key for it is added
            // here.
            customizer.SetCustomizedString("CustomizationControlBase_Tool_Hide", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_Tool_Hide);
            customizer.SetCustomizedString("CustomizationControlBase_Tool_Modify", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_Tool_Modify);
            customizer.SetCustomizedString("CustomizationControlBase_Tool_MoveDown", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_Tool_MoveDown);
            customizer.SetCustomizedString("CustomizationControlBase_Tool_MoveTo", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_Tool_MoveTo);
            customizer.SetCustomizedString("CustomizationControlBase_Tool_MoveUp", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_Tool_MoveUp);
            customizer.SetCustomizedString("CustomizationControlBase_Tool_NewGroup", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_Tool_NewGroup);
            customizer.SetCustomizedString("CustomizationControlBase_Tool_NewTab", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_Tool_NewTab);
            customizer.SetCustomizedString("CustomizationControlBase_Tool_Remove", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_Tool_Remove);
            // The three Tool_ResetDropDown_ keys repeat the reset commands under a second stem,
            // and Tool_ResetQAT, Tool_ResetRibbon and Tool_ResetTab follow as separate keys.
            // ResetSelectedTab and ResetTab differ in name as well as stem. Changing one reset
            // text does not reach its counterpart.
            customizer.SetCustomizedString("CustomizationControlBase_Tool_ResetDropDown_ResetQAT", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_Tool_ResetDropDown_ResetQAT);
            customizer.SetCustomizedString("CustomizationControlBase_Tool_ResetDropDown_ResetRibbon", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_Tool_ResetDropDown_ResetRibbon);
            customizer.SetCustomizedString("CustomizationControlBase_Tool_ResetDropDown_ResetSelectedTab", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_Tool_ResetDropDown_ResetSelectedTab);
            customizer.SetCustomizedString("CustomizationControlBase_Tool_ResetQAT", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_Tool_ResetQAT);
            customizer.SetCustomizedString("CustomizationControlBase_Tool_ResetRibbon", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_Tool_ResetRibbon);
            customizer.SetCustomizedString("CustomizationControlBase_Tool_ResetTab", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_Tool_ResetTab);
            customizer.SetCustomizedString("CustomizationControlBase_Tool_Show", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_Tool_Show);
            // The three TreeNode_ keys are CustomGroups, CustomTabs and MainTabs. They are
            // distinct from DropDown_MainTabs and DropDown_CustomTabsAndGroups above, so the tree
            // and the drop-down can show different words.
            customizer.SetCustomizedString("CustomizationControlBase_TreeNode_CustomGroups", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_TreeNode_CustomGroups);
            customizer.SetCustomizedString("CustomizationControlBase_TreeNode_CustomTabs", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_TreeNode_CustomTabs);
            customizer.SetCustomizedString("CustomizationControlBase_TreeNode_MainTabs", Resources.Strings.Infragistics.Win_SupportDialogs_CustomizationControlBase_TreeNode_MainTabs);
            // EmbedInXMLCheckbox_ToolTip has no component prefix. It is a separate key from
            // FormattedLinkLabelEditor_ImageDialog_EmbedInXML and its AccessibleDescription key
            // below, each with its own resource.
            customizer.SetCustomizedString("EmbedInXMLCheckbox_ToolTip", Resources.Strings.Infragistics.Win_SupportDialogs_EmbedInXMLCheckbox_ToolTip);
            // The FilterUIProvider_ keys begin here. CancelButton and OKButton use a different key
            // shape from the top-level Button_Cancel and Button_OK, so all four are separate
            // entries.
            customizer.SetCustomizedString("FilterUIProvider_CancelButton", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProvider_CancelButton);
            // The four keys with the E_ segment are set just like the others. Nothing in this
            // method treats them differently; the segment matters only as part of the key text the
            // customizer stores.
            customizer.SetCustomizedString("FilterUIProvider_E_AfterMenuPopulate", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProvider_E_AfterMenuPopulate);
            customizer.SetCustomizedString("FilterUIProvider_E_BeforeMenuPopulate", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProvider_E_BeforeMenuPopulate);
            customizer.SetCustomizedString("FilterUIProvider_E_ButtonToolClick", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProvider_E_ButtonToolClick);
            customizer.SetCustomizedString("FilterUIProvider_E_ColumnFilterNull", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProvider_E_ColumnFilterNull);
            // Menu_ClearFilter, CustomFilters, DateFilters, NumberFilters and TextFilters are five
            // separate keys. They are set next to each other only because of name order.
            customizer.SetCustomizedString("FilterUIProvider_Menu_ClearFilter", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProvider_Menu_ClearFilter);
            customizer.SetCustomizedString("FilterUIProvider_Menu_CustomFilters", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProvider_Menu_CustomFilters);
            customizer.SetCustomizedString("FilterUIProvider_Menu_DateFilters", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProvider_Menu_DateFilters);
            customizer.SetCustomizedString("FilterUIProvider_Menu_NumberFilters", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProvider_Menu_NumberFilters);
            customizer.SetCustomizedString("FilterUIProvider_Menu_TextFilters", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProvider_Menu_TextFilters);
            customizer.SetCustomizedString("FilterUIProvider_OKButton", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProvider_OKButton);
            // The P_ keys under FilterUIProvider_ name the ButtonSettings, MenuSettings and
            // TreeSettings entries and the ViewStyle entry. Each of the three settings names is
            // followed further down by its own group of keys under a
            // FilterUIProviderButtonSettings_, FilterUIProviderMenuSettings_ or
            // FilterUIProviderTreeSettings_ prefix.
            customizer.SetCustomizedString("FilterUIProvider_P_ButtonSettings", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProvider_P_ButtonSettings);
            customizer.SetCustomizedString("FilterUIProvider_P_MenuSettings", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProvider_P_MenuSettings);
            customizer.SetCustomizedString("FilterUIProvider_P_TreeSettings", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProvider_P_TreeSettings);
            customizer.SetCustomizedString("FilterUIProvider_P_ViewStyle", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProvider_P_ViewStyle);
            // The FilterUIProviderButtonSettings_ keys come in OK and Cancel sets of three
            // appearance states each, plus ShowOkCancel. Adding a fourth state would need two new
            // keys, one for each button, to keep the sets matching.
            customizer.SetCustomizedString("FilterUIProviderButtonSettings_P_CancelAppearance", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProviderButtonSettings_P_CancelAppearance);
            customizer.SetCustomizedString("FilterUIProviderButtonSettings_P_CancelHotTrackAppearance", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProviderButtonSettings_P_CancelHotTrackAppearance);
            customizer.SetCustomizedString("FilterUIProviderButtonSettings_P_CancelPressedAppearance", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProviderButtonSettings_P_CancelPressedAppearance);
            customizer.SetCustomizedString("FilterUIProviderButtonSettings_P_OkAppearance", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProviderButtonSettings_P_OkAppearance);
            customizer.SetCustomizedString("FilterUIProviderButtonSettings_P_OkHotTrackAppearance", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProviderButtonSettings_P_OkHotTrackAppearance);
            customizer.SetCustomizedString("FilterUIProviderButtonSettings_P_OkPressedAppearance", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProviderButtonSettings_P_OkPressedAppearance);
            customizer.SetCustomizedString("FilterUIProviderButtonSettings_P_ShowOkCancel", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProviderButtonSettings_P_ShowOkCancel);
            // The eight FilterUIProviderMenuSettings_ keys cover appearance variants, the image
            // list and size, right-aligned menus and tool appearance. Only the keys listed get
            // customized text; any other key keeps whatever the library supplies.
            customizer.SetCustomizedString("FilterUIProviderMenuSettings_P_Appearance", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProviderMenuSettings_P_Appearance);
            customizer.SetCustomizedString("FilterUIProviderMenuSettings_P_CheckedAppearance", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProviderMenuSettings_P_CheckedAppearance);
            customizer.SetCustomizedString("FilterUIProviderMenuSettings_P_HotTrackAppearance", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProviderMenuSettings_P_HotTrackAppearance);
            customizer.SetCustomizedString("FilterUIProviderMenuSettings_P_IconAreaAppearance", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProviderMenuSettings_P_IconAreaAppearance);
            customizer.SetCustomizedString("FilterUIProviderMenuSettings_P_ImageList", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProviderMenuSettings_P_ImageList);
            customizer.SetCustomizedString("FilterUIProviderMenuSettings_P_ImageSize", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProviderMenuSettings_P_ImageSize);
            customizer.SetCustomizedString("FilterUIProviderMenuSettings_P_RightAlignedMenus", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProviderMenuSettings_P_RightAlignedMenus);
            customizer.SetCustomizedString("FilterUIProviderMenuSettings_P_ToolAppearance", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProviderMenuSettings_P_ToolAppearance);
            // The FilterUIProviderTreeSettings_ keys run through ShowRootLines. They include four
            // ExpansionIndicatorImage variants, collapsed and expanded with and without
            // HotTracked, and each variant has its own key.
            customizer.SetCustomizedString("FilterUIProviderTreeSettings_P_Appearance", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProviderTreeSettings_P_Appearance);
            customizer.SetCustomizedString("FilterUIProviderTreeSettings_P_DateHierarchyLevel", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProviderTreeSettings_P_DateHierarchyLevel);
            customizer.SetCustomizedString("FilterUIProviderTreeSettings_P_DrawsFocusRect", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProviderTreeSettings_P_DrawsFocusRect);
            customizer.SetCustomizedString("FilterUIProviderTreeSettings_P_ExpansionIndicatorColor", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProviderTreeSettings_P_ExpansionIndicatorColor);
            customizer.SetCustomizedString("FilterUIProviderTreeSettings_P_ExpansionIndicatorImageCollapsed", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProviderTreeSettings_P_ExpansionIndicatorImageCollapsed);
            customizer.SetCustomizedString("FilterUIProviderTreeSettings_P_ExpansionIndicatorImageCollapsedHotTracked", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProviderTreeSettings_P_ExpansionIndicatorImageCollapsedHotTracked);
            customizer.SetCustomizedString("FilterUIProviderTreeSettings_P_ExpansionIndicatorImageExpanded", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProviderTreeSettings_P_ExpansionIndicatorImageExpanded);
            customizer.SetCustomizedString("FilterUIProviderTreeSettings_P_ExpansionIndicatorImageExpandedHotTracked", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProviderTreeSettings_P_ExpansionIndicatorImageExpandedHotTracked);
            customizer.SetCustomizedString("FilterUIProviderTreeSettings_P_ExpansionIndicatorPadding", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProviderTreeSettings_P_ExpansionIndicatorPadding);
            customizer.SetCustomizedString("FilterUIProviderTreeSettings_P_ExpansionIndicatorSize", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProviderTreeSettings_P_ExpansionIndicatorSize);
            customizer.SetCustomizedString("FilterUIProviderTreeSettings_P_HideExpansionIndicators", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProviderTreeSettings_P_HideExpansionIndicators);
            customizer.SetCustomizedString("FilterUIProviderTreeSettings_P_HideSelection", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProviderTreeSettings_P_HideSelection);
            customizer.SetCustomizedString("FilterUIProviderTreeSettings_P_Indent", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProviderTreeSettings_P_Indent);
            customizer.SetCustomizedString("FilterUIProviderTreeSettings_P_NodeConnectorColor", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProviderTreeSettings_P_NodeConnectorColor);
            customizer.SetCustomizedString("FilterUIProviderTreeSettings_P_ShowLines", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProviderTreeSettings_P_ShowLines);
            customizer.SetCustomizedString("FilterUIProviderTreeSettings_P_ShowRootLines", Resources.Strings.Infragistics.Win_SupportDialogs_FilterUIProviderTreeSettings_P_ShowRootLines);
            // The FormattedLinkLabelEditor_ keys begin here and are the largest run in the method.
            // The first set holds AccessibleDescription_Tool_ text for each editor tool, from
            // Ampersand to Undo.
            customizer.SetCustomizedString("FormattedLinkLabelEditor_AccessibleDescription_Tool_Ampersand", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Ampersand);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_AccessibleDescription_Tool_Back_Color", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Back_Color);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_AccessibleDescription_Tool_Bold", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Bold);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_AccessibleDescription_Tool_Center", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Center);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_AccessibleDescription_Tool_Copy", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Copy);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_AccessibleDescription_Tool_Cut", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Cut);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_AccessibleDescription_Tool_Font", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Font);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_AccessibleDescription_Tool_Font_List", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Font_List);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_AccessibleDescription_Tool_Font_Size", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Font_Size);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_AccessibleDescription_Tool_Greater_than", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Greater_than);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_AccessibleDescription_Tool_Horizontal_Line", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Horizontal_Line);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_AccessibleDescription_Tool_Hyperlink", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Hyperlink);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_AccessibleDescription_Tool_Image", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Image);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_AccessibleDescription_Tool_Italics", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Italics);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_AccessibleDescription_Tool_Justify", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Justify);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_AccessibleDescription_Tool_Left_Align", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Left_Align);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_AccessibleDescription_Tool_Less_than", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Less_than);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_AccessibleDescription_Tool_Line_Break", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Line_Break);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_AccessibleDescription_Tool_Paragraph", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Paragraph);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_AccessibleDescription_Tool_Paste", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Paste);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_AccessibleDescription_Tool_Redo", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Redo);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_AccessibleDescription_Tool_Right_Align", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Right_Align);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_AccessibleDescription_Tool_Text_Color", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Text_Color);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_AccessibleDescription_Tool_Underline", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Underline);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_AccessibleDescription_Tool_Undo", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_AccessibleDescription_Tool_Undo);
            // The Dialog_AccessibleDescription and Dialog_Title keys for the editor itself are
            // separate from the FontDialog_, HyperLinkDialog_ and ImageDialog_ title keys that
            // follow. Each dialog's title must be customized under its own key.
            customizer.SetCustomizedString("FormattedLinkLabelEditor_Dialog_AccessibleDescription", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_Dialog_AccessibleDescription);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_Dialog_Title", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_Dialog_Title);
            // The FontDialog_ keys pair most visible labels with an _AccessibleDescription key,
            // and some with a _Reset_Button_AccessibleDescription key. For example, BackColor has
            // all three keys, while FontSize appears only as a reset-button description here.
            // Changing a visible label does not update its accessible text.
            customizer.SetCustomizedString("FormattedLinkLabelEditor_FontDialog_BackColor", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_BackColor);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_FontDialog_BackColor_AccessibleDescription", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_BackColor_AccessibleDescription);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_FontDialog_BackColor_Reset_Button_AccessibleDescription", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_BackColor_Reset_Button_AccessibleDescription);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_FontDialog_Bold", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_Bold);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_FontDialog_Bold_AccessibleDescription", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_Bold_AccessibleDescription);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_FontDialog_Dialog_AccessibleDescription", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_Dialog_AccessibleDescription);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_FontDialog_Dialog_Title", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_Dialog_Title);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_FontDialog_FontName", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_FontName);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_FontDialog_FontName_AccessibleDescription", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_FontName_AccessibleDescription);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_FontDialog_FontName_Reset_Button_AccessibleDescription", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_FontName_Reset_Button_AccessibleDescription);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_FontDialog_FontSize_Reset_Button_AccessibleDescription", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_FontSize_Reset_Button_AccessibleDescription);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_FontDialog_ForeColor", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_ForeColor);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_FontDialog_ForeColor_AccessibleDescription", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_ForeColor_AccessibleDescription);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_FontDialog_ForeColor_Reset_Button_AccessibleDescription", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_ForeColor_Reset_Button_AccessibleDescription);
            // The FontDialog_GroupHeader_Edit and _Preview keys are separate from the editor's own
            // GroupHeader_Edit and GroupHeader_Preview a few lines on. They are also separate from
            // the HyperLinkDialog_ and ImageDialog_ group headers, so there are four Edit and four
            // Preview header keys, each read from its own resource.
            customizer.SetCustomizedString("FormattedLinkLabelEditor_FontDialog_GroupHeader_Edit", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_GroupHeader_Edit);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_FontDialog_GroupHeader_Edit_AccessibleDescription", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_GroupHeader_Edit_AccessibleDescription);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_FontDialog_GroupHeader_Preview", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_GroupHeader_Preview);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_FontDialog_GroupHeader_Preview_AccessibleDescription", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_GroupHeader_Preview_AccessibleDescription);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_FontDialog_Italic", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_Italic);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_FontDialog_Italic_AccessibleDescription", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_Italic_AccessibleDescription);
            // PreviewText, Reset_Button and Size carry no dialog-specific suffix. Reset_Button is
            // one shared key within the font dialog, distinct from the per-field
            // _Reset_Button_AccessibleDescription keys above it.
            customizer.SetCustomizedString("FormattedLinkLabelEditor_FontDialog_PreviewText", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_PreviewText);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_FontDialog_Reset_Button", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_Reset_Button);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_FontDialog_Size", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_Size);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_FontDialog_Size_AccessibleDescription", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_Size_AccessibleDescription);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_FontDialog_Underline", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_Underline);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_FontDialog_Underline_AccessibleDescription", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_Underline_AccessibleDescription);
            // These GroupHeader_ keys belong to the editor window itself. Status_Error and
            // Status_OK give two separate status texts, and Status_AccessibleDescription gives a
            // third, so each can be worded on its own.
            customizer.SetCustomizedString("FormattedLinkLabelEditor_GroupHeader_Edit", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_GroupHeader_Edit);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_GroupHeader_Edit_AccessibleDescription", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_GroupHeader_Edit_AccessibleDescription);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_GroupHeader_Preview", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_GroupHeader_Preview);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_GroupHeader_Preview_AccessibleDescription", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_GroupHeader_Preview_AccessibleDescription);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_GroupHeader_Status_AccessibleDescription", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_GroupHeader_Status_AccessibleDescription);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_GroupHeader_Status_Error", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_GroupHeader_Status_Error);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_GroupHeader_Status_OK", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_GroupHeader_Status_OK);
            // The HyperLinkDialog_ keys cover DisplayText, ToolTipText and URL, each with an
            // _AccessibleDescription partner, plus the dialog's title, its description and its two
            // group headers. Every visible label in this set has an accessible counterpart, so the
            // two keys should be changed together.
            customizer.SetCustomizedString("FormattedLinkLabelEditor_HyperLinkDialog_Dialog_AccessibleDescription", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_HyperLinkDialog_Dialog_AccessibleDescription);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_HyperLinkDialog_Dialog_Title", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_HyperLinkDialog_Dialog_Title);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_HyperLinkDialog_DisplayText", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_HyperLinkDialog_DisplayText);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_HyperLinkDialog_DisplayText_AccessibleDescription", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_HyperLinkDialog_DisplayText_AccessibleDescription);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_HyperLinkDialog_GroupHeader_Edit", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_HyperLinkDialog_GroupHeader_Edit);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_HyperLinkDialog_GroupHeader_Edit_AccessibleDescription", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_HyperLinkDialog_GroupHeader_Edit_AccessibleDescription);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_HyperLinkDialog_GroupHeader_Preview", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_HyperLinkDialog_GroupHeader_Preview);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_HyperLinkDialog_GroupHeader_Preview_AccessibleDescription", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_HyperLinkDialog_GroupHeader_Preview_AccessibleDescription);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_HyperLinkDialog_ToolTipText", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_HyperLinkDialog_ToolTipText);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_HyperLinkDialog_ToolTipText_AccessibleDescription", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_HyperLinkDialog_ToolTipText_AccessibleDescription);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_HyperLinkDialog_URL", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_HyperLinkDialog_URL);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_HyperLinkDialog_URL_AccessibleDescription", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_HyperLinkDialog_URL_AccessibleDescription);
            // The ImageDialog_ keys run through Width_AccessibleDescription. They include
            // AdvancedSettings, EmbedInXML, FloatStyle, the group headers, the Height and Width
            // fields, the image source, a file dialog caption and filter, three float options and
            // a tooltip field.
            customizer.SetCustomizedString("FormattedLinkLabelEditor_ImageDialog_AdvancedSettings", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_AdvancedSettings);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_ImageDialog_Dialog_AccessibleDescription", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_Dialog_AccessibleDescription);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_ImageDialog_Dialog_Title", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_Dialog_Title);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_ImageDialog_EmbedInXML", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_EmbedInXML);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_ImageDialog_EmbedInXML_AccessibleDescription", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_EmbedInXML_AccessibleDescription);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_ImageDialog_FloatStyle", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_FloatStyle);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_ImageDialog_GroupHeader_Edit", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_GroupHeader_Edit);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_ImageDialog_GroupHeader_Edit_AccessibleDescription", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_GroupHeader_Edit_AccessibleDescription);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_ImageDialog_GroupHeader_Preview", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_GroupHeader_Preview);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_ImageDialog_GroupHeader_Preview_AccessibleDescription", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_GroupHeader_Preview_AccessibleDescription);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_ImageDialog_Height", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_Height);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_ImageDialog_Height_AccessibleDescription", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_Height_AccessibleDescription);
            // Image_Source and its _AccessibleDescription key are set separately from
            // ImageFileDialog_Caption and _Filter just after. The customizer stores each resource
            // string exactly as it is, whatever characters it contains.
            customizer.SetCustomizedString("FormattedLinkLabelEditor_ImageDialog_Image_Source", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_Image_Source);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_ImageDialog_Image_Source_AccessibleDescription", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_Image_Source_AccessibleDescription);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_ImageDialog_ImageFileDialog_Caption", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_ImageFileDialog_Caption);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_ImageDialog_ImageFileDialog_Filter", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_ImageFileDialog_Filter);
            // Option_FloatLeft, FloatRight and InlineWithText are three separate entries under the
            // FloatStyle label set above. This method keeps no list of the options, so a new
            // option needs its own key line here.
            customizer.SetCustomizedString("FormattedLinkLabelEditor_ImageDialog_Option_FloatLeft", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_Option_FloatLeft);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_ImageDialog_Option_FloatRight", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_Option_FloatRight);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_ImageDialog_Option_InlineWithText", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_Option_InlineWithText);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_ImageDialog_ToolTipText", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_ToolTipText);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_ImageDialog_ToolTipText_AccessibleDescription", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_ToolTipText_AccessibleDescription);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_ImageDialog_Width", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_Width);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_ImageDialog_Width_AccessibleDescription", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_Width_AccessibleDescription);
            // NoURL_Caption and NoURL_Message are a caption and body pair stored under two keys,
            // like the Reset_ pair earlier.
            customizer.SetCustomizedString("FormattedLinkLabelEditor_NoURL_Caption", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_NoURL_Caption);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_NoURL_Message", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_NoURL_Message);
            // RawTextTab and ValueTab are the editor's two tab keys. ValueTab comes after the
            // Tool_ keys only because of name order.
            customizer.SetCustomizedString("FormattedLinkLabelEditor_RawTextTab", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_RawTextTab);
            // The FormattedLinkLabelEditor_Tool_ keys repeat the tool names from the
            // AccessibleDescription_Tool_ set, Ampersand to Undo, with the same suffixes. Each
            // pair reads two different resources, so a new tool needs both keys.
            customizer.SetCustomizedString("FormattedLinkLabelEditor_Tool_Ampersand", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Ampersand);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_Tool_Back_Color", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Back_Color);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_Tool_Bold", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Bold);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_Tool_Center", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Center);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_Tool_Copy", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Copy);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_Tool_Cut", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Cut);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_Tool_Font", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Font);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_Tool_Font_List", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Font_List);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_Tool_Font_Size", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Font_Size);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_Tool_Greater_than", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Greater_than);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_Tool_Horizontal_Line", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Horizontal_Line);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_Tool_Hyperlink", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Hyperlink);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_Tool_Image", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Image);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_Tool_Italics", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Italics);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_Tool_Justify", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Justify);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_Tool_Left_Align", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Left_Align);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_Tool_Less_than", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Less_than);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_Tool_Line_Break", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Line_Break);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_Tool_Paragraph", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Paragraph);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_Tool_Paste", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Paste);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_Tool_Redo", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Redo);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_Tool_Right_Align", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Right_Align);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_Tool_Text_Color", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Text_Color);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_Tool_Underline", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Underline);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_Tool_Undo", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Undo);
            customizer.SetCustomizedString("FormattedLinkLabelEditor_ValueTab", Resources.Strings.Infragistics.Win_SupportDialogs_FormattedLinkLabelEditor_ValueTab);
            // The GlyphDesignerDialog_ keys begin here. They cover the Back, Cancel, Finish and
            // Next buttons, the preview checkbox, check states, glyph size labels, group headers,
            // warnings, step information, the file dialog, the style options, prompts, titles and
            // visual states.
            customizer.SetCustomizedString("GlyphDesignerDialog_Button_Back", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_Button_Back);
            customizer.SetCustomizedString("GlyphDesignerDialog_Button_Cancel", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_Button_Cancel);
            customizer.SetCustomizedString("GlyphDesignerDialog_Button_Finish", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_Button_Finish);
            customizer.SetCustomizedString("GlyphDesignerDialog_Button_Next", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_Button_Next);
            customizer.SetCustomizedString("GlyphDesignerDialog_CheckBox_Preview", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_CheckBox_Preview);
            // The three CheckState_ keys, Checked, Indeterminate and Unchecked, each get their own
            // text, as do the five VisualState_ keys further down. Every state name stands alone;
            // no text is built from parts.
            customizer.SetCustomizedString("GlyphDesignerDialog_CheckState_Checked", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_CheckState_Checked);
            customizer.SetCustomizedString("GlyphDesignerDialog_CheckState_Indeterminate", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_CheckState_Indeterminate);
            customizer.SetCustomizedString("GlyphDesignerDialog_CheckState_Unchecked", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_CheckState_Unchecked);
            // FailedToLoadImageFromFile_Title has no matching _Text key in this method, unlike
            // IncorrectSizeWarning, which has both _Text and _Title.
            customizer.SetCustomizedString("GlyphDesignerDialog_FailedToLoadImageFromFile_Title", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_FailedToLoadImageFromFile_Title);
            customizer.SetCustomizedString("GlyphDesignerDialog_GlyphSize_Label_Height", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_GlyphSize_Label_Height);
            customizer.SetCustomizedString("GlyphDesignerDialog_GlyphSize_Label_Width", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_GlyphSize_Label_Width);
            customizer.SetCustomizedString("GlyphDesignerDialog_GroupHeader_Preview", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_GroupHeader_Preview);
            customizer.SetCustomizedString("GlyphDesignerDialog_GroupHeader_Size", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_GroupHeader_Size);
            customizer.SetCustomizedString("GlyphDesignerDialog_IncorrectSizeWarning_Text", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_IncorrectSizeWarning_Text);
            customizer.SetCustomizedString("GlyphDesignerDialog_IncorrectSizeWarning_Title", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_IncorrectSizeWarning_Title);
            // Info_Step1 and Info_Step2 are two separate texts. Their numbers come only from the
            // key names; this code does nothing to order them.
            customizer.SetCustomizedString("GlyphDesignerDialog_Info_Step1", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_Info_Step1);
            customizer.SetCustomizedString("GlyphDesignerDialog_Info_Step2", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_Info_Step2);
            // OpenFileDialog_FileFilter and OpenFileDialog_Title are set like any label. The
            // filter text is passed to the customizer unchanged, just as
            // ImageDialog_ImageFileDialog_Filter was earlier.
            customizer.SetCustomizedString("GlyphDesignerDialog_OpenFileDialog_FileFilter", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_OpenFileDialog_FileFilter);
            customizer.SetCustomizedString("GlyphDesignerDialog_OpenFileDialog_Title", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_OpenFileDialog_Title);
            // The Option_Custom keys come in Office2007, Office2010 and Standard variants, plus an
            // _Info text. The plain Option_Default, Option_Office2007, Option_Office2010 and
            // Option_Standard keys below are separate, so a custom and a plain style with the same
            // name take their wording from different resources.
            customizer.SetCustomizedString("GlyphDesignerDialog_Option_Custom", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_Option_Custom);
            customizer.SetCustomizedString("GlyphDesignerDialog_Option_Custom_Info", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_Option_Custom_Info);
            customizer.SetCustomizedString("GlyphDesignerDialog_Option_Custom_Office2007", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_Option_Custom_Office2007);
            customizer.SetCustomizedString("GlyphDesignerDialog_Option_Custom_Office2010", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_Option_Custom_Office2010);
            customizer.SetCustomizedString("GlyphDesignerDialog_Option_Custom_Standard", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_Option_Custom_Standard);
            customizer.SetCustomizedString("GlyphDesignerDialog_Option_Default", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_Option_Default);
            customizer.SetCustomizedString("GlyphDesignerDialog_Option_Default_Info", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_Option_Default_Info);
            customizer.SetCustomizedString("GlyphDesignerDialog_Option_Office2007", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_Option_Office2007);
            customizer.SetCustomizedString("GlyphDesignerDialog_Option_Office2010", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_Option_Office2010);
            customizer.SetCustomizedString("GlyphDesignerDialog_Option_Standard", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_Option_Standard);
            // Each of the two prompts, PromptToLoseCustomImages and PromptToSaveImageChanges, has
            // a _Text key and a _Title key, giving four entries.
            customizer.SetCustomizedString("GlyphDesignerDialog_PromptToLoseCustomImages_Text", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_PromptToLoseCustomImages_Text);
            customizer.SetCustomizedString("GlyphDesignerDialog_PromptToLoseCustomImages_Title", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_PromptToLoseCustomImages_Title);
            customizer.SetCustomizedString("GlyphDesignerDialog_PromptToSaveImageChanges_Text", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_PromptToSaveImageChanges_Text);
            customizer.SetCustomizedString("GlyphDesignerDialog_PromptToSaveImageChanges_Title", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_PromptToSaveImageChanges_Title);
            customizer.SetCustomizedString("GlyphDesignerDialog_RadioButton_Preview_Item", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_RadioButton_Preview_Item);
            customizer.SetCustomizedString("GlyphDesignerDialog_Title_CheckBox", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_Title_CheckBox);
            customizer.SetCustomizedString("GlyphDesignerDialog_Title_RadioButton", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_Title_RadioButton);
            // The five VisualState_ keys end the glyph designer run. MouseDown, MouseDownAndOver
            // and MouseOver are separate entries even though the names overlap.
            customizer.SetCustomizedString("GlyphDesignerDialog_VisualState_Disabled", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_VisualState_Disabled);
            customizer.SetCustomizedString("GlyphDesignerDialog_VisualState_MouseDown", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_VisualState_MouseDown);
            customizer.SetCustomizedString("GlyphDesignerDialog_VisualState_MouseDownAndOver", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_VisualState_MouseDownAndOver);
            customizer.SetCustomizedString("GlyphDesignerDialog_VisualState_MouseOver", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_VisualState_MouseOver);
            customizer.SetCustomizedString("GlyphDesignerDialog_VisualState_Normal", Resources.Strings.Infragistics.Win_SupportDialogs_GlyphDesignerDialog_VisualState_Normal);
            // The ListViewDesigner_ keys run to UltraListViewDesignerVerb. The three
            // Column_Properties_ keys cover the Multiple, No and Single selection cases, so each
            // selection count shows its own text.
            customizer.SetCustomizedString("ListViewDesigner_Column_Properties_MultipleColumnsSelected", Resources.Strings.Infragistics.Win_SupportDialogs_ListViewDesigner_Column_Properties_MultipleColumnsSelected);
            customizer.SetCustomizedString("ListViewDesigner_Column_Properties_NoColumnsSelected", Resources.Strings.Infragistics.Win_SupportDialogs_ListViewDesigner_Column_Properties_NoColumnsSelected);
            customizer.SetCustomizedString("ListViewDesigner_Column_Properties_SingleColumnSelected", Resources.Strings.Infragistics.Win_SupportDialogs_ListViewDesigner_Column_Properties_SingleColumnSelected);
            // The six Columns_ToolbarButton_ keys are AddColumn, the two Move… buttons,
            // RemoveSelectedColumns and the two Sort… buttons. The tiles and details sort buttons
            // have separate keys.
            customizer.SetCustomizedString("ListViewDesigner_Columns_ToolbarButton_AddColumn", Resources.Strings.Infragistics.Win_SupportDialogs_ListViewDesigner_Columns_ToolbarButton_AddColumn);
            customizer.SetCustomizedString("ListViewDesigner_Columns_ToolbarButton_MoveSelectedColumnsDown", Resources.Strings.Infragistics.Win_SupportDialogs_ListViewDesigner_Columns_ToolbarButton_MoveSelectedColumnsDown);
            customizer.SetCustomizedString("ListViewDesigner_Columns_ToolbarButton_MoveSelectedColumnsUp", Resources.Strings.Infragistics.Win_SupportDialogs_ListViewDesigner_Columns_ToolbarButton_MoveSelectedColumnsUp);
            customizer.SetCustomizedString("ListViewDesigner_Columns_ToolbarButton_RemoveSelectedColumns", Resources.Strings.Infragistics.Win_SupportDialogs_ListViewDesigner_Columns_ToolbarButton_RemoveSelectedColumns);
            customizer.SetCustomizedString("ListViewDesigner_Columns_ToolbarButton_SortColumnsAsDetailsView", Resources.Strings.Infragistics.Win_SupportDialogs_ListViewDesigner_Columns_ToolbarButton_SortColumnsAsDetailsView);
            customizer.SetCustomizedString("ListViewDesigner_Columns_ToolbarButton_SortColumnsAsTilesView", Resources.Strings.Infragistics.Win_SupportDialogs_ListViewDesigner_Columns_ToolbarButton_SortColumnsAsTilesView);
            // The ItemsAndSubItems_ keys cover singular, plural and empty selections, for items
            // and for sub-items separately, plus two message texts. Each count case reads its own
            // resource.
            customizer.SetCustomizedString("ListViewDesigner_ItemsAndSubItems_Items", Resources.Strings.Infragistics.Win_SupportDialogs_ListViewDesigner_ItemsAndSubItems_Items);
            customizer.SetCustomizedString("ListViewDesigner_ItemsAndSubItems_MultipleItemsSelected", Resources.Strings.Infragistics.Win_SupportDialogs_ListViewDesigner_ItemsAndSubItems_MultipleItemsSelected);
            customizer.SetCustomizedString("ListViewDesigner_ItemsAndSubItems_MultipleSubItemsSelected", Resources.Strings.Infragistics.Win_SupportDialogs_ListViewDesigner_ItemsAndSubItems_MultipleSubItemsSelected);
            customizer.SetCustomizedString("ListViewDesigner_ItemsAndSubItems_NoItemsToSelectMessage", Resources.Strings.Infragistics.Win_SupportDialogs_ListViewDesigner_ItemsAndSubItems_NoItemsToSelectMessage);
            customizer.SetCustomizedString("ListViewDesigner_ItemsAndSubItems_NothingSelected", Resources.Strings.Infragistics.Win_SupportDialogs_ListViewDesigner_ItemsAndSubItems_NothingSelected);
            customizer.SetCustomizedString("ListViewDesigner_ItemsAndSubItems_SelectASingleItemMessage", Resources.Strings.Infragistics.Win_SupportDialogs_ListViewDesigner_ItemsAndSubItems_SelectASingleItemMessage);
            customizer.SetCustomizedString("ListViewDesigner_ItemsAndSubItems_SingleItemSelected", Resources.Strings.Infragistics.Win_SupportDialogs_ListViewDesigner_ItemsAndSubItems_SingleItemSelected);
            customizer.SetCustomizedString("ListViewDesigner_ItemsAndSubItems_SingleSubItemSelected", Resources.Strings.Infragistics.Win_SupportDialogs_ListViewDesigner_ItemsAndSubItems_SingleSubItemSelected);
            customizer.SetCustomizedString("ListViewDesigner_ItemsAndSubItems_SubItems", Resources.Strings.Infragistics.Win_SupportDialogs_ListViewDesigner_ItemsAndSubItems_SubItems);
            // The Node_ keys include a ViewSettings entry and five ViewSettings_ children:
            // Details, Icons, List, Thumbnails and Tiles. The parent and each child are customized
            // one by one.
            customizer.SetCustomizedString("ListViewDesigner_Node_ControlLevelProperties", Resources.Strings.Infragistics.Win_SupportDialogs_ListViewDesigner_Node_ControlLevelProperties);
            customizer.SetCustomizedString("ListViewDesigner_Node_ItemSettings", Resources.Strings.Infragistics.Win_SupportDialogs_ListViewDesigner_Node_ItemSettings);
            customizer.SetCustomizedString("ListViewDesigner_Node_ViewSettings", Resources.Strings.Infragistics.Win_SupportDialogs_ListViewDesigner_Node_ViewSettings);
            customizer.SetCustomizedString("ListViewDesigner_Node_ViewSettings_Details", Resources.Strings.Infragistics.Win_SupportDialogs_ListViewDesigner_Node_ViewSettings_Details);
            customizer.SetCustomizedString("ListViewDesigner_Node_ViewSettings_Icons", Resources.Strings.Infragistics.Win_SupportDialogs_ListViewDesigner_Node_ViewSettings_Icons);
            customizer.SetCustomizedString("ListViewDesigner_Node_ViewSettings_List", Resources.Strings.Infragistics.Win_SupportDialogs_ListViewDesigner_Node_ViewSettings_List);
            customizer.SetCustomizedString("ListViewDesigner_Node_ViewSettings_Thumbnails", Resources.Strings.Infragistics.Win_SupportDialogs_ListViewDesigner_Node_ViewSettings_Thumbnails);
            customizer.SetCustomizedString("ListViewDesigner_Node_ViewSettings_Tiles", Resources.Strings.Infragistics.Win_SupportDialogs_ListViewDesigner_Node_ViewSettings_Tiles);
            // The four Tab_Caption_ keys name the designer tabs. UltraListViewDesignerVerb, which
            // follows, closes the ListViewDesigner_ run.
            customizer.SetCustomizedString("ListViewDesigner_Tab_Caption_Columns", Resources.Strings.Infragistics.Win_SupportDialogs_ListViewDesigner_Tab_Caption_Columns);
            customizer.SetCustomizedString("ListViewDesigner_Tab_Caption_ControlLevelSettings", Resources.Strings.Infragistics.Win_SupportDialogs_ListViewDesigner_Tab_Caption_ControlLevelSettings);
            customizer.SetCustomizedString("ListViewDesigner_Tab_Caption_DataEntry", Resources.Strings.Infragistics.Win_SupportDialogs_ListViewDesigner_Tab_Caption_DataEntry);
            customizer.SetCustomizedString("ListViewDesigner_Tab_Caption_ItemsAndSubItems", Resources.Strings.Infragistics.Win_SupportDialogs_ListViewDesigner_Tab_Caption_ItemsAndSubItems);
            customizer.SetCustomizedString("ListViewDesigner_UltraListViewDesignerVerb", Resources.Strings.Infragistics.Win_SupportDialogs_ListViewDesigner_UltraListViewDesignerVerb);
            // The ModifyDialog_ keys begin here and run through ToolSmallTab_Text. Add and Remove
            // are separate from the CustomizationControlBase_Tool_Remove key earlier.
            customizer.SetCustomizedString("ModifyDialog_Add", Resources.Strings.Infragistics.Win_SupportDialogs_ModifyDialog_Add);
            customizer.SetCustomizedString("ModifyDialog_CustomImageText", Resources.Strings.Infragistics.Win_SupportDialogs_ModifyDialog_CustomImageText);
            // The three DefaultableBoolean_ keys give separate texts for Default, False and True.
            // Every value gets its own string, so a translation has to supply all three.
            customizer.SetCustomizedString("ModifyDialog_DefaultableBoolean_Default", Resources.Strings.Infragistics.Win_SupportDialogs_ModifyDialog_DefaultableBoolean_Default);
            customizer.SetCustomizedString("ModifyDialog_DefaultableBoolean_False", Resources.Strings.Infragistics.Win_SupportDialogs_ModifyDialog_DefaultableBoolean_False);
            customizer.SetCustomizedString("ModifyDialog_DefaultableBoolean_True", Resources.Strings.Infragistics.Win_SupportDialogs_ModifyDialog_DefaultableBoolean_True);
            customizer.SetCustomizedString("ModifyDialog_DialogText", Resources.Strings.Infragistics.Win_SupportDialogs_ModifyDialog_DialogText);
            customizer.SetCustomizedString("ModifyDialog_GroupCaptionTab_Text", Resources.Strings.Infragistics.Win_SupportDialogs_ModifyDialog_GroupCaptionTab_Text);
            customizer.SetCustomizedString("ModifyDialog_GroupCollapsedTab_Text", Resources.Strings.Infragistics.Win_SupportDialogs_ModifyDialog_GroupCollapsedTab_Text);
            customizer.SetCustomizedString("ModifyDialog_GroupLabel_PreferredSize", Resources.Strings.Infragistics.Win_SupportDialogs_ModifyDialog_GroupLabel_PreferredSize);
            customizer.SetCustomizedString("ModifyDialog_HeaderCaptionText", Resources.Strings.Infragistics.Win_SupportDialogs_ModifyDialog_HeaderCaptionText);
            customizer.SetCustomizedString("ModifyDialog_HeaderCustomImageText", Resources.Strings.Infragistics.Win_SupportDialogs_ModifyDialog_HeaderCustomImageText);
            customizer.SetCustomizedString("ModifyDialog_HeaderSizingBehaviorsText", Resources.Strings.Infragistics.Win_SupportDialogs_ModifyDialog_HeaderSizingBehaviorsText);
            customizer.SetCustomizedString("ModifyDialog_Label_CanCollapse", Resources.Strings.Infragistics.Win_SupportDialogs_ModifyDialog_Label_CanCollapse);
            customizer.SetCustomizedString("ModifyDialog_ListViewLarge_NoImagesAvailable", Resources.Strings.Infragistics.Win_SupportDialogs_ModifyDialog_ListViewLarge_NoImagesAvailable);
            customizer.SetCustomizedString("ModifyDialog_ListViewSmall_NoImagesAvailable", Resources.Strings.Infragistics.Win_SupportDialogs_ModifyDialog_ListViewSmall_NoImagesAvailable);
            // The OpenImageDialog_ keys are Error, Filter, FilterAllFiles, FilterImageFiles and
            // Title. They are three filter keys plus two others, all set in the same way.
            customizer.SetCustomizedString("ModifyDialog_OpenImageDialog_Error", Resources.Strings.Infragistics.Win_SupportDialogs_ModifyDialog_OpenImageDialog_Error);
            customizer.SetCustomizedString("ModifyDialog_OpenImageDialog_Filter", Resources.Strings.Infragistics.Win_SupportDialogs_ModifyDialog_OpenImageDialog_Filter);
            customizer.SetCustomizedString("ModifyDialog_OpenImageDialog_FilterAllFiles", Resources.Strings.Infragistics.Win_SupportDialogs_ModifyDialog_OpenImageDialog_FilterAllFiles);
            customizer.SetCustomizedString("ModifyDialog_OpenImageDialog_FilterImageFiles", Resources.Strings.Infragistics.Win_SupportDialogs_ModifyDialog_OpenImageDialog_FilterImageFiles);
            customizer.SetCustomizedString("ModifyDialog_OpenImageDialog_Title", Resources.Strings.Infragistics.Win_SupportDialogs_ModifyDialog_OpenImageDialog_Title);
            customizer.SetCustomizedString("ModifyDialog_Remove", Resources.Strings.Infragistics.Win_SupportDialogs_ModifyDialog_Remove);
            // RibbonGroup, RibbonTab and Tool are three standalone keys under ModifyDialog_,
            // separate from the ModifyDialog_Group… and ModifyDialog_Tool… label and tab keys
            // around them.
            customizer.SetCustomizedString("ModifyDialog_RibbonGroup", Resources.Strings.Infragistics.Win_SupportDialogs_ModifyDialog_RibbonGroup);
            customizer.SetCustomizedString("ModifyDialog_RibbonTab", Resources.Strings.Infragistics.Win_SupportDialogs_ModifyDialog_RibbonTab);
            // The four RibbonToolSize_ keys are Default, ImageOnly, Large and Normal. They are
            // separate from the ToolLargeTab_Text and ToolSmallTab_Text keys that end the
            // ModifyDialog_ run.
            customizer.SetCustomizedString("ModifyDialog_RibbonToolSize_Default", Resources.Strings.Infragistics.Win_SupportDialogs_ModifyDialog_RibbonToolSize_Default);
            customizer.SetCustomizedString("ModifyDialog_RibbonToolSize_ImageOnly", Resources.Strings.Infragistics.Win_SupportDialogs_ModifyDialog_RibbonToolSize_ImageOnly);
            customizer.SetCustomizedString("ModifyDialog_RibbonToolSize_Large", Resources.Strings.Infragistics.Win_SupportDialogs_ModifyDialog_RibbonToolSize_Large);
            customizer.SetCustomizedString("ModifyDialog_RibbonToolSize_Normal", Resources.Strings.Infragistics.Win_SupportDialogs_ModifyDialog_RibbonToolSize_Normal);
            customizer.SetCustomizedString("ModifyDialog_SelectAnImage", Resources.Strings.Infragistics.Win_SupportDialogs_ModifyDialog_SelectAnImage);
            customizer.SetCustomizedString("ModifyDialog_Tool", Resources.Strings.Infragistics.Win_SupportDialogs_ModifyDialog_Tool);
            customizer.SetCustomizedString("ModifyDialog_ToolLabel_MinimumSize", Resources.Strings.Infragistics.Win_SupportDialogs_ModifyDialog_ToolLabel_MinimumSize);
            customizer.SetCustomizedString("ModifyDialog_ToolLabel_PreferredSize", Resources.Strings.Infragistics.Win_SupportDialogs_ModifyDialog_ToolLabel_PreferredSize);
            customizer.SetCustomizedString("ModifyDialog_ToolLargeTab_Text", Resources.Strings.Infragistics.Win_SupportDialogs_ModifyDialog_ToolLargeTab_Text);
            customizer.SetCustomizedString("ModifyDialog_ToolSmallTab_Text", Resources.Strings.Infragistics.Win_SupportDialogs_ModifyDialog_ToolSmallTab_Text);
            // The QATCustomizer_ keys include two headers that differ only by the word The,
            // CustomizeQuickAccessToolbar and CustomizeTheQuickAccessToolbar. They are distinct
            // keys, and each needs its own resource.
            customizer.SetCustomizedString("QATCustomizer_Header_CustomizeQuickAccessToolbar", Resources.Strings.Infragistics.Win_SupportDialogs_QATCustomizer_Header_CustomizeQuickAccessToolbar);
            customizer.SetCustomizedString("QATCustomizer_Header_CustomizeTheQuickAccessToolbar", Resources.Strings.Infragistics.Win_SupportDialogs_QATCustomizer_Header_CustomizeTheQuickAccessToolbar);
            customizer.SetCustomizedString("QATCustomizer_Header_QuickAccessToolbarSettings", Resources.Strings.Infragistics.Win_SupportDialogs_QATCustomizer_Header_QuickAccessToolbarSettings);
            customizer.SetCustomizedString("QATCustomizer_Label_ShowBelowRibbon", Resources.Strings.Infragistics.Win_SupportDialogs_QATCustomizer_Label_ShowBelowRibbon);
            // The RibbonCustomizationDialog_ keys are the two tab texts, QAT and Ribbon, and the
            // dialog title, three separate entries.
            customizer.SetCustomizedString("RibbonCustomizationDialog_TabQAT_Text", Resources.Strings.Infragistics.Win_SupportDialogs_RibbonCustomizationDialog_TabQAT_Text);
            customizer.SetCustomizedString("RibbonCustomizationDialog_TabRibbon_Text", Resources.Strings.Infragistics.Win_SupportDialogs_RibbonCustomizationDialog_TabRibbon_Text);
            customizer.SetCustomizedString("RibbonCustomizationDialog_Title", Resources.Strings.Infragistics.Win_SupportDialogs_RibbonCustomizationDialog_Title);
            // The RibbonCustomizer_ keys include three headers, CustomizeRibbon,
            // CustomizeRibbonSettings and CustomizeTheRibbon, which again differ by small changes
            // in name and are set separately.
            customizer.SetCustomizedString("RibbonCustomizer_ButtonNewTab_Text", Resources.Strings.Infragistics.Win_SupportDialogs_RibbonCustomizer_ButtonNewTab_Text);
            customizer.SetCustomizedString("RibbonCustomizer_Header_CustomizeRibbon", Resources.Strings.Infragistics.Win_SupportDialogs_RibbonCustomizer_Header_CustomizeRibbon);
            customizer.SetCustomizedString("RibbonCustomizer_Header_CustomizeRibbonSettings", Resources.Strings.Infragistics.Win_SupportDialogs_RibbonCustomizer_Header_CustomizeRibbonSettings);
            customizer.SetCustomizedString("RibbonCustomizer_Header_CustomizeTheRibbon", Resources.Strings.Infragistics.Win_SupportDialogs_RibbonCustomizer_Header_CustomizeTheRibbon);
            // The three RibbonCustomizer_TreeNode_ keys, CreateNewGroup, NewGroup and NewTab, are
            // separate from the CustomizationControlBase_Tool_NewGroup and Tool_NewTab keys
            // earlier.
            customizer.SetCustomizedString("RibbonCustomizer_TreeNode_CreateNewGroup", Resources.Strings.Infragistics.Win_SupportDialogs_RibbonCustomizer_TreeNode_CreateNewGroup);
            customizer.SetCustomizedString("RibbonCustomizer_TreeNode_NewGroup", Resources.Strings.Infragistics.Win_SupportDialogs_RibbonCustomizer_TreeNode_NewGroup);
            customizer.SetCustomizedString("RibbonCustomizer_TreeNode_NewTab", Resources.Strings.Infragistics.Win_SupportDialogs_RibbonCustomizer_TreeNode_NewTab);
            // The TreeNodeButton keys come as _Text and _Title pairs for Hide, Modify, Remove and
            // Show, eight entries in all. A new button would need both keys.
            customizer.SetCustomizedString("RibbonCustomizer_TreeNodeButtonHide_Text", Resources.Strings.Infragistics.Win_SupportDialogs_RibbonCustomizer_TreeNodeButtonHide_Text);
            customizer.SetCustomizedString("RibbonCustomizer_TreeNodeButtonHide_Title", Resources.Strings.Infragistics.Win_SupportDialogs_RibbonCustomizer_TreeNodeButtonHide_Title);
            customizer.SetCustomizedString("RibbonCustomizer_TreeNodeButtonModify_Text", Resources.Strings.Infragistics.Win_SupportDialogs_RibbonCustomizer_TreeNodeButtonModify_Text);
            customizer.SetCustomizedString("RibbonCustomizer_TreeNodeButtonModify_Title", Resources.Strings.Infragistics.Win_SupportDialogs_RibbonCustomizer_TreeNodeButtonModify_Title);
            customizer.SetCustomizedString("RibbonCustomizer_TreeNodeButtonRemove_Text", Resources.Strings.Infragistics.Win_SupportDialogs_RibbonCustomizer_TreeNodeButtonRemove_Text);
            customizer.SetCustomizedString("RibbonCustomizer_TreeNodeButtonRemove_Title", Resources.Strings.Infragistics.Win_SupportDialogs_RibbonCustomizer_TreeNodeButtonRemove_Title);
            customizer.SetCustomizedString("RibbonCustomizer_TreeNodeButtonShow_Text", Resources.Strings.Infragistics.Win_SupportDialogs_RibbonCustomizer_TreeNodeButtonShow_Text);
            customizer.SetCustomizedString("RibbonCustomizer_TreeNodeButtonShow_Title", Resources.Strings.Infragistics.Win_SupportDialogs_RibbonCustomizer_TreeNodeButtonShow_Title);
            // ToolTipLabel_ToolTip and ToolTipTextBox_ToolTip have no component prefix, like the
            // URLLabel_ and URLTextBox_ keys that end the method.
            customizer.SetCustomizedString("ToolTipLabel_ToolTip", Resources.Strings.Infragistics.Win_SupportDialogs_ToolTipLabel_ToolTip);
            customizer.SetCustomizedString("ToolTipTextBox_ToolTip", Resources.Strings.Infragistics.Win_SupportDialogs_ToolTipTextBox_ToolTip);
            // The UltraFormattedLinkLabelActionList_ keys pair _Description and _DisplayName for
            // the two EditButtons keys with the M_ segment. The six keys with the P_ segment have
            // only a _DisplayName entry.
            customizer.SetCustomizedString("UltraFormattedLinkLabelActionList_M_EditButtonsLeft_Description", Resources.Strings.Infragistics.Win_SupportDialogs_UltraFormattedLinkLabelActionList_M_EditButtonsLeft_Description);
            customizer.SetCustomizedString("UltraFormattedLinkLabelActionList_M_EditButtonsLeft_DisplayName", Resources.Strings.Infragistics.Win_SupportDialogs_UltraFormattedLinkLabelActionList_M_EditButtonsLeft_DisplayName);
            customizer.SetCustomizedString("UltraFormattedLinkLabelActionList_M_EditButtonsRight_Description", Resources.Strings.Infragistics.Win_SupportDialogs_UltraFormattedLinkLabelActionList_M_EditButtonsRight_Description);
            customizer.SetCustomizedString("UltraFormattedLinkLabelActionList_M_EditButtonsRight_DisplayName", Resources.Strings.Infragistics.Win_SupportDialogs_UltraFormattedLinkLabelActionList_M_EditButtonsRight_DisplayName);
            customizer.SetCustomizedString("UltraFormattedLinkLabelActionList_P_AutoSize_DisplayName", Resources.Strings.Infragistics.Win_SupportDialogs_UltraFormattedLinkLabelActionList_P_AutoSize_DisplayName);
            customizer.SetCustomizedString("UltraFormattedLinkLabelActionList_P_BorderStyle_DisplayName", Resources.Strings.Infragistics.Win_SupportDialogs_UltraFormattedLinkLabelActionList_P_BorderStyle_DisplayName);
            customizer.SetCustomizedString("UltraFormattedLinkLabelActionList_P_TextHAlign_DisplayName", Resources.Strings.Infragistics.Win_SupportDialogs_UltraFormattedLinkLabelActionList_P_TextHAlign_DisplayName);
            customizer.SetCustomizedString("UltraFormattedLinkLabelActionList_P_TextVAlign_DisplayName", Resources.Strings.Infragistics.Win_SupportDialogs_UltraFormattedLinkLabelActionList_P_TextVAlign_DisplayName);
            customizer.SetCustomizedString("UltraFormattedLinkLabelActionList_P_Value_DisplayName", Resources.Strings.Infragistics.Win_SupportDialogs_UltraFormattedLinkLabelActionList_P_Value_DisplayName);
            customizer.SetCustomizedString("UltraFormattedLinkLabelActionList_P_WrapText_DisplayName", Resources.Strings.Infragistics.Win_SupportDialogs_UltraFormattedLinkLabelActionList_P_WrapText_DisplayName);
            // The UltraGridFilterUIProvider_ keys are mostly …Operand names, with
            // AllDatesInPeriod_Menu and CustomFilter among them. As noted for the
            // conditional-formatting operators, these are a separate set of resources even where
            // the comparison has the same name.
            customizer.SetCustomizedString("UltraGridFilterUIProvider_AfterOperand", Resources.Strings.Infragistics.Win_SupportDialogs_UltraGridFilterUIProvider_AfterOperand);
            customizer.SetCustomizedString("UltraGridFilterUIProvider_AllDatesInPeriod_Menu", Resources.Strings.Infragistics.Win_SupportDialogs_UltraGridFilterUIProvider_AllDatesInPeriod_Menu);
            customizer.SetCustomizedString("UltraGridFilterUIProvider_BeforeOperand", Resources.Strings.Infragistics.Win_SupportDialogs_UltraGridFilterUIProvider_BeforeOperand);
            customizer.SetCustomizedString("UltraGridFilterUIProvider_BeginsWithOperand", Resources.Strings.Infragistics.Win_SupportDialogs_UltraGridFilterUIProvider_BeginsWithOperand);
            customizer.SetCustomizedString("UltraGridFilterUIProvider_BetweenOperand", Resources.Strings.Infragistics.Win_SupportDialogs_UltraGridFilterUIProvider_BetweenOperand);
            customizer.SetCustomizedString("UltraGridFilterUIProvider_ContainsOperand", Resources.Strings.Infragistics.Win_SupportDialogs_UltraGridFilterUIProvider_ContainsOperand);
            customizer.SetCustomizedString("UltraGridFilterUIProvider_CustomFilter", Resources.Strings.Infragistics.Win_SupportDialogs_UltraGridFilterUIProvider_CustomFilter);
            customizer.SetCustomizedString("UltraGridFilterUIProvider_DoesNotContainOperand", Resources.Strings.Infragistics.Win_SupportDialogs_UltraGridFilterUIProvider_DoesNotContainOperand);
            customizer.SetCustomizedString("UltraGridFilterUIProvider_DoesNotEqualOperand", Resources.Strings.Infragistics.Win_SupportDialogs_UltraGridFilterUIProvider_DoesNotEqualOperand);
            customizer.SetCustomizedString("UltraGridFilterUIProvider_EndsWithOperand", Resources.Strings.Infragistics.Win_SupportDialogs_UltraGridFilterUIProvider_EndsWithOperand);
            customizer.SetCustomizedString("UltraGridFilterUIProvider_EqualsOperand", Resources.Strings.Infragistics.Win_SupportDialogs_UltraGridFilterUIProvider_EqualsOperand);
            customizer.SetCustomizedString("UltraGridFilterUIProvider_GreaterThanOperand", Resources.Strings.Infragistics.Win_SupportDialogs_UltraGridFilterUIProvider_GreaterThanOperand);
            customizer.SetCustomizedString("UltraGridFilterUIProvider_GreaterThanOrEqualToOperand", Resources.Strings.Infragistics.Win_SupportDialogs_UltraGridFilterUIProvider_GreaterThanOrEqualToOperand);
            customizer.SetCustomizedString("UltraGridFilterUIProvider_LessThanOperand", Resources.Strings.Infragistics.Win_SupportDialogs_UltraGridFilterUIProvider_LessThanOperand);
            customizer.SetCustomizedString("UltraGridFilterUIProvider_LessThanOrEqualToOperand", Resources.Strings.Infragistics.Win_SupportDialogs_UltraGridFilterUIProvider_LessThanOrEqualToOperand);
            // P_About and P_UseOsThemes close the UltraGridFilterUIProvider_ run.
            // UltraRibbonCustomizationProvider_P_About further down is another key, so the two
            // About texts can differ.
            customizer.SetCustomizedString("UltraGridFilterUIProvider_P_About", Resources.Strings.Infragistics.Win_SupportDialogs_UltraGridFilterUIProvider_P_About);
            customizer.SetCustomizedString("UltraGridFilterUIProvider_P_UseOsThemes", Resources.Strings.Infragistics.Win_SupportDialogs_UltraGridFilterUIProvider_P_UseOsThemes);
            // The four UltraListViewActionList_ keys are CheckBoxStyle, two ItemSettings_ entries
            // and Value_View, each set on its own line.
            customizer.SetCustomizedString("UltraListViewActionList_P_CheckBoxStyle", Resources.Strings.Infragistics.Win_SupportDialogs_UltraListViewActionList_P_CheckBoxStyle);
            customizer.SetCustomizedString("UltraListViewActionList_P_ItemSettings_AllowEdit", Resources.Strings.Infragistics.Win_SupportDialogs_UltraListViewActionList_P_ItemSettings_AllowEdit);
            customizer.SetCustomizedString("UltraListViewActionList_P_ItemSettings_HotTracking", Resources.Strings.Infragistics.Win_SupportDialogs_UltraListViewActionList_P_ItemSettings_HotTracking);
            customizer.SetCustomizedString("UltraListViewActionList_P_Value_View", Resources.Strings.Infragistics.Win_SupportDialogs_UltraListViewActionList_P_Value_View);
            // UltraRibbonCustomizationProvider_P_About is the only key with that prefix in this
            // method.
            customizer.SetCustomizedString("UltraRibbonCustomizationProvider_P_About", Resources.Strings.Infragistics.Win_SupportDialogs_UltraRibbonCustomizationProvider_P_About);
            // URLLabel_ToolTip and URLTextBox_ToolTip are the last two calls. Since nothing comes
            // after them, every key is set once both complete without throwing.
            customizer.SetCustomizedString("URLLabel_ToolTip", Resources.Strings.Infragistics.Win_SupportDialogs_URLLabel_ToolTip);
            customizer.SetCustomizedString("URLTextBox_ToolTip", Resources.Strings.Infragistics.Win_SupportDialogs_URLTextBox_ToolTip);
        }
    }
}
