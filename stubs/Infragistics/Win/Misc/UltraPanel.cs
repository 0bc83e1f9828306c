// Stand-in for Infragistics (Infragistics.Win.Misc): written from the program's callers, not the vendor's code.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc;

/// <summary>Panel: its children go in <see cref="ClientArea"/>, inside the optional border.</summary>
[ToolboxItem(true)]
public class UltraPanel : UltraControlBase
{
    private UIElementBorderStyle m_BorderStyle;

    public UltraPanel()
    {
        // A panel takes no focus itself, as a Windows Forms panel: the focus goes to its children.
        SetStyle(ControlStyles.Selectable, false);
        ClientArea = new UltraPanelClientArea { Dock = DockStyle.Fill };
        Controls.Add(ClientArea);
        Size = new Size(200, 100);
    }

    /// <summary>Where the panel's children are placed.</summary>
    public UltraPanelClientArea ClientArea { get; }

    public bool AutoScroll { get => ClientArea.AutoScroll; set => ClientArea.AutoScroll = value; }

    public UIElementBorderStyle BorderStyle
    {
        get => m_BorderStyle;
        set { m_BorderStyle = value; Padding = value is UIElementBorderStyle.Default or UIElementBorderStyle.None ? Padding.Empty : new Padding(1); Invalidate(); }
    }

    /// <summary>
    /// The client area follows the panel's size also while the panel's layout is suspended: designer
    /// code sizes panels between SuspendLayout and ResumeLayout(false), which lays out nothing.
    /// </summary>
    protected override void OnResize(EventArgs e)
    {
        base.OnResize(e);
        ClientArea.Bounds = new Rectangle(Padding.Left, Padding.Top, Math.Max(0, ClientSize.Width - Padding.Horizontal), Math.Max(0, ClientSize.Height - Padding.Vertical));
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        if (m_BorderStyle is UIElementBorderStyle.Default or UIElementBorderStyle.None) return;
        var color = HasAppearance && !Appearance.BorderColor.IsEmpty ? Appearance.BorderColor : SystemColors.ControlDark;
        ControlPaint.DrawBorder(e.Graphics, ClientRectangle, color, m_BorderStyle == UIElementBorderStyle.Dotted ? ButtonBorderStyle.Dotted : ButtonBorderStyle.Solid);
    }
}

/// <summary>The inner area of an <see cref="UltraPanel"/>.</summary>
[ToolboxItem(false)]
public class UltraPanelClientArea : Panel
{
}
