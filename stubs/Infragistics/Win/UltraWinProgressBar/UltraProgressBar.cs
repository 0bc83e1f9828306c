// Stand-in for Infragistics (Infragistics.Win.UltraWinProgressBar): written from the program's callers, not the vendor's code.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinProgressBar;

/// <summary>Progress bar: a Windows Forms progress bar with the library's appearance settings.</summary>
[ToolboxItem(true)]
public class UltraProgressBar : ProgressBar
{
    public Appearance Appearance { get; set; } = new Appearance();
    public Appearance FillAppearance { get; set; } = new Appearance();
    public UIElementBorderStyle BorderStyle { get; set; }
    public bool TextVisible { get; set; } = true;
    public TextRenderingMode TextRenderingMode { get; set; }
    public bool UseAppStyling { get; set; } = true;
    public DefaultableBoolean UseOsThemes { get; set; }
    public DefaultableBoolean UseFlatMode { get; set; }
}
