namespace TalviNix.UI.Resources.Strings {
    internal partial class Infragistics {
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_Reset_Button {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_Reset_Button", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_Size {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_Size", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_Size_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_Size_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_Underline {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_Underline", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_Underline_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_FontDialog_Underline_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_GroupHeader_Edit {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_GroupHeader_Edit", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_GroupHeader_Edit_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_GroupHeader_Edit_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_GroupHeader_Preview {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_GroupHeader_Preview", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_GroupHeader_Preview_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_GroupHeader_Preview_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_GroupHeader_Status_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_GroupHeader_Status_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_GroupHeader_Status_Error {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_GroupHeader_Status_Error", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_GroupHeader_Status_OK {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_GroupHeader_Status_OK", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_HyperLinkDialog_Dialog_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_HyperLinkDialog_Dialog_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_HyperLinkDialog_Dialog_Title {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_HyperLinkDialog_Dialog_Title", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_HyperLinkDialog_DisplayText {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_HyperLinkDialog_DisplayText", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_HyperLinkDialog_DisplayText_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_HyperLinkDialog_DisplayText_AccessibleDescrip" +
                        "tion", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_HyperLinkDialog_GroupHeader_Edit {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_HyperLinkDialog_GroupHeader_Edit", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_HyperLinkDialog_GroupHeader_Edit_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_HyperLinkDialog_GroupHeader_Edit_AccessibleDes" +
                        "cription", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_HyperLinkDialog_GroupHeader_Preview {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_HyperLinkDialog_GroupHeader_Preview", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_HyperLinkDialog_GroupHeader_Preview_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_HyperLinkDialog_GroupHeader_Preview_Accessibl" +
                        "eDescription", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_HyperLinkDialog_ToolTipText {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_HyperLinkDialog_ToolTipText", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_HyperLinkDialog_ToolTipText_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_HyperLinkDialog_ToolTipText_AccessibleDescrip" +
                        "tion", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_HyperLinkDialog_URL {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_HyperLinkDialog_URL", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_HyperLinkDialog_URL_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_HyperLinkDialog_URL_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_AdvancedSettings {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_AdvancedSettings", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_Dialog_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_Dialog_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_Dialog_Title {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_Dialog_Title", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_EmbedInXML {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_EmbedInXML", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_EmbedInXML_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_EmbedInXML_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_FloatStyle {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_FloatStyle", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_GroupHeader_Edit {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_GroupHeader_Edit", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_GroupHeader_Edit_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_GroupHeader_Edit_AccessibleDescri" +
                        "ption", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_GroupHeader_Preview {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_GroupHeader_Preview", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_GroupHeader_Preview_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_GroupHeader_Preview_AccessibleDes" +
                        "cription", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_Height {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_Height", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_Height_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_Height_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_Image_Source {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_Image_Source", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_Image_Source_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_Image_Source_AccessibleDescriptio" +
                        "n", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_ImageFileDialog_Caption {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_ImageFileDialog_Caption", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_ImageFileDialog_Filter {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_ImageFileDialog_Filter", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_Option_FloatLeft {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_Option_FloatLeft", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_Option_FloatRight {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_Option_FloatRight", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_Option_InlineWithText {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_Option_InlineWithText", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_ToolTipText {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_ToolTipText", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_ToolTipText_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_ToolTipText_AccessibleDescription" +
                        "", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_Width {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_Width", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_Width_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_ImageDialog_Width_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_NoURL_Caption {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_NoURL_Caption", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_NoURL_Message {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_NoURL_Message", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_RawTextTab {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_RawTextTab", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Ampersand {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Ampersand", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Back_Color {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Back_Color", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Bold {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Bold", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Center {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Center", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Copy {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Copy", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Cut {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Cut", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Font {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Font", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Font_List {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Font_List", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Font_Size {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Font_Size", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Greater_than {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Greater_than", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Horizontal_Line {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Horizontal_Line", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Hyperlink {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Hyperlink", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Image {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Image", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Italics {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Italics", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Justify {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Justify", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Left_Align {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Left_Align", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Less_than {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Less_than", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Line_Break {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Line_Break", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Paragraph {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Paragraph", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Paste {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Paste", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Redo {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Redo", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Right_Align {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Right_Align", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Text_Color {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Text_Color", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Underline {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Underline", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Undo {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_Tool_Undo", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_FormattedLinkLabelEditor_ValueTab {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_FormattedLinkLabelEditor_ValueTab", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_Button_Back {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_Button_Back", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_Button_Cancel {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_Button_Cancel", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_Button_Finish {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_Button_Finish", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_Button_Next {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_Button_Next", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_CheckBox_Preview {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_CheckBox_Preview", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_CheckState_Checked {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_CheckState_Checked", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_CheckState_Indeterminate {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_CheckState_Indeterminate", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_CheckState_Unchecked {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_CheckState_Unchecked", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_FailedToLoadImageFromFile_Title {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_FailedToLoadImageFromFile_Title", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_GlyphSize_Label_Height {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_GlyphSize_Label_Height", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_GlyphSize_Label_Width {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_GlyphSize_Label_Width", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_GroupHeader_Preview {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_GroupHeader_Preview", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_GroupHeader_Size {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_GroupHeader_Size", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_IncorrectSizeWarning_Text {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_IncorrectSizeWarning_Text", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_IncorrectSizeWarning_Title {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_IncorrectSizeWarning_Title", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_Info_Step1 {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_Info_Step1", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_Info_Step2 {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_Info_Step2", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_OpenFileDialog_FileFilter {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_OpenFileDialog_FileFilter", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_OpenFileDialog_Title {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_OpenFileDialog_Title", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_Option_Custom {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_Option_Custom", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_Option_Custom_Info {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_Option_Custom_Info", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_Option_Custom_Office2007 {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_Option_Custom_Office2007", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_Option_Custom_Office2010 {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_Option_Custom_Office2010", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_Option_Custom_Standard {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_Option_Custom_Standard", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_Option_Default {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_Option_Default", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_Option_Default_Info {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_Option_Default_Info", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_Option_Office2007 {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_Option_Office2007", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_Option_Office2010 {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_Option_Office2010", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_Option_Standard {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_Option_Standard", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_PromptToLoseCustomImages_Text {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_PromptToLoseCustomImages_Text", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_PromptToLoseCustomImages_Title {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_PromptToLoseCustomImages_Title", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_PromptToSaveImageChanges_Text {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_PromptToSaveImageChanges_Text", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_PromptToSaveImageChanges_Title {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_PromptToSaveImageChanges_Title", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_RadioButton_Preview_Item {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_RadioButton_Preview_Item", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_Title_CheckBox {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_Title_CheckBox", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_Title_RadioButton {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_Title_RadioButton", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_VisualState_Disabled {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_VisualState_Disabled", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_VisualState_MouseDown {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_VisualState_MouseDown", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_VisualState_MouseDownAndOver {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_VisualState_MouseDownAndOver", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_VisualState_MouseOver {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_VisualState_MouseOver", resourceCulture);
            }
        }
        
        internal static string Win_SupportDialogs_GlyphDesignerDialog_VisualState_Normal {
            get {
                return ResourceManager.GetString("Win_SupportDialogs_GlyphDesignerDialog_VisualState_Normal", resourceCulture);
            }
        }
    }
}
