// Stand-in for Infragistics (Infragistics.Win.UltraColorPalette): written from the program's callers, not the vendor's code.
namespace Infragistics.Win.UltraColorPalette;

/// <summary>How a colour editor lets the user choose.</summary>
public enum ColorPickerEditorStyle { DropDown, DropDownList, Picker }
