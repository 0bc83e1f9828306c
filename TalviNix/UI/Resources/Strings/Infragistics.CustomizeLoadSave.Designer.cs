#pragma warning disable 1591

namespace TalviNix.UI.Resources.Strings {
    internal partial class Infragistics {
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_LargeCircleBrush {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_LargeCircleBrush", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_LargeCircleBrush_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_LargeCircleBrush_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_LargeSquareBrush {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_LargeSquareBrush", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_LargeSquareBrush_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_LargeSquareBrush_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_MediumCircleBrush {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_MediumCircleBrush", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_MediumCircleBrush_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_MediumCircleBrush_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_MediumSquareBrush {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_MediumSquareBrush", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_MediumSquareBrush_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_MediumSquareBrush_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Move_Down {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Move_Down", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Move_Down_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Move_Down_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Move_Image {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Move_Image", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Move_Image_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Move_Image_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Move_Left {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Move_Left", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Move_Left_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Move_Left_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Move_Right {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Move_Right", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Move_Right_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Move_Right_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Move_Up {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Move_Up", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Move_Up_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Move_Up_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_New {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_New", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_New_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_New_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Open {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Open", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Open_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Open_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Palette {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Palette", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Palette_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Palette_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Paste {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Paste", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Paste_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Paste_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Rectangle_Types {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Rectangle_Types", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Rectangle_Types_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Rectangle_Types_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Redo {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Redo", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Redo_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Redo_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_RotateLeft {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_RotateLeft", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_RotateLeft_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_RotateLeft_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_RotateRight {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_RotateRight", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_RotateRight_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_RotateRight_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Save_Copy_As {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Save_Copy_As", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Save_Copy_As_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Save_Copy_As_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_SelectIrregularSectionTool {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_SelectIrregularSectionTool", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_SelectIrregularSectionTool_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_SelectIrregularSectionTool_AccessibleDescript" +
                        "ion", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_SelectRectangleTool {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_SelectRectangleTool", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_SelectRectangleTool_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_SelectRectangleTool_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_ShowGrid {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_ShowGrid", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_ShowGrid_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_ShowGrid_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_SmallCircleBrush {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_SmallCircleBrush", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_SmallCircleBrush_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_SmallCircleBrush_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_SmallSquareBrush {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_SmallSquareBrush", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_SmallSquareBrush_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_SmallSquareBrush_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Standard {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Standard", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Standard_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Standard_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_StatusBar {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_StatusBar", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_StatusBar_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_StatusBar_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Tools {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Tools", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Tools_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Tools_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Underlined {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Underlined", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Underlined_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Underlined_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Undo {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Undo", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Undo_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Undo_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_View {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_View", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_View_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_View_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Web_Safe_Colors {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Web_Safe_Colors", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Web_Safe_Colors_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Web_Safe_Colors_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_XLargeCircleBrush {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_XLargeCircleBrush", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_XLargeCircleBrush_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_XLargeCircleBrush_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_XLargeSquareBrush {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_XLargeSquareBrush", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_XLargeSquareBrush_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_XLargeSquareBrush_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_ZoomFit {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_ZoomFit", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_ZoomFit_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_ZoomFit_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_ZoomIn {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_ZoomIn", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_ZoomIn_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_ZoomIn_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_ZoomOut {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_ZoomOut", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_ZoomOut_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_ZoomOut_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_ToolBar_Drawing_Tools {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_ToolBar_Drawing_Tools", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_ToolBar_Main_Menu {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_ToolBar_Main_Menu", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_ToolBar_TextTools {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_ToolBar_TextTools", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_ToolTip_RotateLeft {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_ToolTip_RotateLeft", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeImg_ToolTip_RotateRight {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_ToolTip_RotateRight", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeKeyboardShortcutAssignedLiteral {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeKeyboardShortcutAssignedLiteral", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeKeyboardShortcutUnassignedLiteral {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeKeyboardShortcutUnassignedLiteral", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeKeyboardTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeKeyboardTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeLoadSave_BinaryFilter {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeLoadSave_BinaryFilter", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeLoadSave_LoadError {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeLoadSave_LoadError", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeLoadSave_LoadErrorTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeLoadSave_LoadErrorTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeLoadSave_LoadSuccessful {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeLoadSave_LoadSuccessful", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeLoadSave_LoadSuccessfulTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeLoadSave_LoadSuccessfulTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeLoadSave_SaveError {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeLoadSave_SaveError", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeLoadSave_SaveErrorTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeLoadSave_SaveErrorTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeLoadSave_SaveSuccessful {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeLoadSave_SaveSuccessful", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeLoadSave_SaveSuccessfulTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeLoadSave_SaveSuccessfulTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeLoadSave_SelectLoadFileDialogTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeLoadSave_SelectLoadFileDialogTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeLoadSave_SelectSaveFileDialogTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeLoadSave_SelectSaveFileDialogTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeLoadSave_XMLFilter {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeLoadSave_XMLFilter", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeLoadSaveCloseButton {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeLoadSaveCloseButton", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeLoadSaveFilenameLiteral {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeLoadSaveFilenameLiteral", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeLoadSaveFormat_Binary {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeLoadSaveFormat_Binary", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeLoadSaveFormat_Xml {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeLoadSaveFormat_Xml", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeLoadSaveFormatLiteral {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeLoadSaveFormatLiteral", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeLoadSaveOption_Load {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeLoadSaveOption_Load", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeLoadSaveOption_Save {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeLoadSaveOption_Save", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeLoadSaveOptionLiteral {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeLoadSaveOptionLiteral", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeLoadSaveTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeLoadSaveTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeLocationDockedBottom {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeLocationDockedBottom", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeLocationDockedLeft {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeLocationDockedLeft", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeLocationDockedRight {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeLocationDockedRight", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeLocationDockedTop {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeLocationDockedTop", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeLocationFloating {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeLocationFloating", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeMenuAnimationFade {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeMenuAnimationFade", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeMenuAnimationNone {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeMenuAnimationNone", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeMenuAnimationRandom {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeMenuAnimationRandom", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeMenuAnimationSlide {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeMenuAnimationSlide", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeMenuAnimationUnfold {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeMenuAnimationUnfold", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeNewToolbarTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeNewToolbarTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeNewToolTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeNewToolTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeQAT {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeQAT", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeRenameToolbarError {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeRenameToolbarError", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeRenameToolbarErrorTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeRenameToolbarErrorTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeRenameToolbarTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeRenameToolbarTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeSelectImageFile {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeSelectImageFile", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeSelectImageFileError {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeSelectImageFileError", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeSelectImageFileErrorTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeSelectImageFileErrorTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeSelectImageTitle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeSelectImageTitle", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeShortcutNoneLiteral {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeShortcutNoneLiteral", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeStandardToolbarNotAllowedMessage {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeStandardToolbarNotAllowedMessage", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeTheRibbon {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeTheRibbon", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeToolbarTypeMenuBar {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeToolbarTypeMenuBar", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeToolbarTypeStandard {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeToolbarTypeStandard", resourceCulture);
            }
        }
        
        internal static string Win_UltraWinToolbars_CustomizeToolbarTypeTaskPane {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeToolbarTypeTaskPane", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
