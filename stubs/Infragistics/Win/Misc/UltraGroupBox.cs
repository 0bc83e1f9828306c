// Stand-in for Infragistics (Infragistics.Win.Misc): written from the program's callers, not the vendor's code.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.Misc;

/// <summary>Group box; <see cref="BorderStyle"/> None hides the frame and caption line.</summary>
[ToolboxItem(true)]
public class UltraGroupBox : GroupBox, ISupportInitialize
{
    private GroupBoxBorderStyle m_BorderStyle;
    private Appearance m_Appearance;

    public GroupBoxBorderStyle BorderStyle
    {
        get => m_BorderStyle;
        set { m_BorderStyle = value; FlatStyle = value == GroupBoxBorderStyle.None ? FlatStyle.Flat : FlatStyle.Standard; Invalidate(); }
    }

    public Appearance Appearance
    {
        get => m_Appearance ??= new Appearance();
        // The colours are copied only once, when the appearance is assigned. Later changes to it
        // are not followed in this stub, unlike Infragistics.
        set
        {
            m_Appearance = value;
            if (value == null) return;
            if (!value.BackColor.IsEmpty) BackColor = value.BackColor;
            if (!value.ForeColor.IsEmpty) ForeColor = value.ForeColor;
        }
    }

    /// <summary>
    /// The header and content-area appearances, the header position and the view style are stored
    /// but never drawn here.
    /// </summary>
    public Appearance HeaderAppearance { get; set; } = new Appearance();
    public Appearance ContentAreaAppearance { get; set; } = new Appearance();
    public GroupBoxHeaderPosition HeaderPosition { get; set; }
    public TextRenderingMode TextRenderingMode { get; set; }
    public bool UseAppStyling { get; set; } = true;
    public GroupBoxViewStyle ViewStyle { get; set; }

    public void BeginInit() => SuspendLayout();
    public void EndInit() => ResumeLayout();

    protected override void OnPaint(PaintEventArgs e)
    {
        // Without a border only the caption is drawn.
        if (m_BorderStyle == GroupBoxBorderStyle.None)
        {
            TextRenderer.DrawText(e.Graphics, Text, Font, new System.Drawing.Point(0, 0), ForeColor);
            return;
        }
        base.OnPaint(e);
    }
}

public enum GroupBoxBorderStyle { Default, None, Rectangular, RectangularSolid, RectangularInset, Etched, HeaderDouble, HeaderSolid, Rounded }
public enum GroupBoxHeaderPosition { Default, TopInsideBorder, TopOnBorder, TopOutsideBorder, LeftInsideBorder, LeftOnBorder }
public enum GroupBoxViewStyle { Default, Office2000, Office2003, Office2007, XP, VisualStudio2005 }
