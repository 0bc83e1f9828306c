namespace TalviNix.UI.Resources.Strings {
    internal partial class Infragistics {
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_BackColor_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_BackColor_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Bold {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Bold", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Bold_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Bold_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_BrushSize {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_BrushSize", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_BrushSize_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_BrushSize_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Capture_Image {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Capture_Image", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Capture_Image_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Capture_Image_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_ChooseHotSpotTool {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_ChooseHotSpotTool", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_ChooseHotSpotTool_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_ChooseHotSpotTool_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Clear_Image {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Clear_Image", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Clear_Image_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Clear_Image_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_ColorSelectTool {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_ColorSelectTool", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_ColorSelectTool_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_ColorSelectTool_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Copy {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Copy", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Copy_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Copy_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Cut {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Cut", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Cut_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Cut_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_DrawAirbrushTool {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_DrawAirbrushTool", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_DrawAirbrushTool_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_DrawAirbrushTool_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_DrawArcTool {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_DrawArcTool", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_DrawArcTool_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_DrawArcTool_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_DrawBrushTool {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_DrawBrushTool", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_DrawBrushTool_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_DrawBrushTool_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_DrawEllipseOutlineTool {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_DrawEllipseOutlineTool", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_DrawEllipseOutlineTool_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_DrawEllipseOutlineTool_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_DrawFilledEllipseTool {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_DrawFilledEllipseTool", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_DrawFilledEllipseTool_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_DrawFilledEllipseTool_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_DrawFilledEllipseWithOutlineTool {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_DrawFilledEllipseWithOutlineTool", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_DrawFilledEllipseWithOutlineTool_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_DrawFilledEllipseWithOutlineTool_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_DrawFilledRectangleTool {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_DrawFilledRectangleTool", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_DrawFilledRectangleTool_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_DrawFilledRectangleTool_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_DrawFilledRectangleWithOutlineTool {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_DrawFilledRectangleWithOutlineTool", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_DrawFilledRectangleWithOutlineTool_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_DrawFilledRectangleWithOutlineTool_AccessibleD" +
                        "escription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_DrawFilledRoundRectangleTool {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_DrawFilledRoundRectangleTool", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_DrawFilledRoundRectangleTool_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_DrawFilledRoundRectangleTool_AccessibleDescrip" +
                        "tion", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_DrawFilledRoundRectangleWithOutlineTool {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_DrawFilledRoundRectangleWithOutlineTool", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_DrawFilledRoundRectangleWithOutlineTool_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_DrawFilledRoundRectangleWithOutlineTool_Access" +
                        "ibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_DrawLineTool {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_DrawLineTool", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_DrawLineTool_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_DrawLineTool_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_DrawPointTool {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_DrawPointTool", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_DrawPointTool_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_DrawPointTool_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_DrawRectangleOutlineTool {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_DrawRectangleOutlineTool", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_DrawRectangleOutlineTool_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_DrawRectangleOutlineTool_AccessibleDescription" +
                        "", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_DrawRoundRectangleOutlineTool {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_DrawRoundRectangleOutlineTool", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_DrawRoundRectangleOutlineTool_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_DrawRoundRectangleOutlineTool_AccessibleDescrip" +
                        "tion", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_DrawTextTool {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_DrawTextTool", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_DrawTextTool_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_DrawTextTool_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Edit {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Edit", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Edit_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Edit_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Ellipse_Types {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Ellipse_Types", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Ellipse_Types_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Ellipse_Types_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_EraseBrushSizeLarge {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_EraseBrushSizeLarge", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_EraseBrushSizeLarge_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_EraseBrushSizeLarge_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_EraseBrushSizeMedium {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_EraseBrushSizeMedium", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_EraseBrushSizeMedium_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_EraseBrushSizeMedium_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_EraseBrushSizeSmall {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_EraseBrushSizeSmall", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_EraseBrushSizeSmall_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_EraseBrushSizeSmall_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_EraseBrushSizeXLarge {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_EraseBrushSizeXLarge", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_EraseBrushSizeXLarge_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_EraseBrushSizeXLarge_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_EraseColor {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_EraseColor", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_EraseColor_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_EraseColor_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Eraser {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Eraser", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Eraser_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Eraser_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_EraserSize {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_EraserSize", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_EraserSize_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_EraserSize_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_EraseTool {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_EraseTool", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_EraseTool_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_EraseTool_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Exit {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Exit", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Exit_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Exit_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_File {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_File", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_File_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_File_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_FillTool {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_FillTool", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_FillTool_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_FillTool_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_FlipHorizontal {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_FlipHorizontal", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_FlipHorizontal_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_FlipHorizontal_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_FlipVertical {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_FlipVertical", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_FlipVertical_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_FlipVertical_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Font_Size {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Font_Size", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Font_Size_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Font_Size_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_FontName {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_FontName", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_FontName_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_FontName_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_ForeColor {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_ForeColor", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_ForeColor_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_ForeColor_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_GradientBackwardDiagonal {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_GradientBackwardDiagonal", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_GradientBackwardDiagonal_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_GradientBackwardDiagonal_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_GradientCircular {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_GradientCircular", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_GradientCircular_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_GradientCircular_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_GradientElliptical {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_GradientElliptical", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_GradientElliptical_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_GradientElliptical_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_GradientForwardDiagonal {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_GradientForwardDiagonal", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_GradientForwardDiagonal_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_GradientForwardDiagonal_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_GradientHorizontal {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_GradientHorizontal", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_GradientHorizontal_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_GradientHorizontal_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_GradientHorizontalBump {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_GradientHorizontalBump", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_GradientHorizontalBump_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_GradientHorizontalBump_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_GradientRectangular {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_GradientRectangular", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_GradientRectangular_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_GradientRectangular_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_GradientStyle {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_GradientStyle", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_GradientStyle_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_GradientStyle_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_GradientVertical {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_GradientVertical", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_GradientVertical_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_GradientVertical_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_GradientVerticalBump {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_GradientVerticalBump", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_GradientVerticalBump_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_GradientVerticalBump_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Gray_Scale {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Gray_Scale", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Gray_Scale_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Gray_Scale_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_HSL_Colors {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_HSL_Colors", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_HSL_Colors_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_HSL_Colors_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Image {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Image", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Image_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Image_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Image_Size {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Image_Size", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Image_Size_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Image_Size_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Invert_Colors {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Invert_Colors", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Invert_Colors_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Invert_Colors_AccessibleDescription", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Italic {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Italic", resourceCulture);
            }
        }
        internal static string Win_UltraWinToolbars_CustomizeImg_Tool_Italic_AccessibleDescription {
            get {
                return ResourceManager.GetString("Win_UltraWinToolbars_CustomizeImg_Tool_Italic_AccessibleDescription", resourceCulture);
            }
        }
    }
}
