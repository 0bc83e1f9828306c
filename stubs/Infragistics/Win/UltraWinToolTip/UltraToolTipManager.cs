// Stand-in for Infragistics (Infragistics.Win.UltraWinToolTip): written from the program's callers, not the vendor's code.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolTip;

/// <summary>Gives controls tooltips (a title and text), shown with a Windows Forms tooltip.</summary>
[ToolboxItem(true)]
public class UltraToolTipManager : Component
{
    private readonly ToolTip m_ToolTip = new() { ShowAlways = true };
    private readonly Dictionary<Control, UltraToolTipInfo> m_Infos = new();
    private Control m_Shown;

    public UltraToolTipManager() { }
    public UltraToolTipManager(IContainer container) : this() => container?.Add(this);

    public int AutoPopDelay { get => m_ToolTip.AutoPopDelay; set => m_ToolTip.AutoPopDelay = value; }
    public int InitialDelay { get => m_ToolTip.InitialDelay; set => m_ToolTip.InitialDelay = value; }
    public Control ContainingControl { get; set; }
    public bool UseAppStyling { get; set; } = true;
    public bool Enabled { get => m_ToolTip.Active; set => m_ToolTip.Active = value; }

    /// <summary>Sets (or with null removes) the tooltip of a control.</summary>
    public void SetUltraToolTip(Control control, UltraToolTipInfo info)
    {
        if (control == null) return;
        if (info == null) { m_Infos.Remove(control); m_ToolTip.SetToolTip(control, null); return; }
        info.Owner = this;
        info.Control = control;
        m_Infos[control] = info;
        Apply(control, info);
    }

    public UltraToolTipInfo GetUltraToolTip(Control control)
    {
        if (!m_Infos.TryGetValue(control, out var info)) SetUltraToolTip(control, info = new UltraToolTipInfo());
        return info;
    }

    internal void Apply(Control control, UltraToolTipInfo info)
    {
        // Hover tooltips get only the text here, switched off by Enabled; the image and appearance
        // are never shown, whereas the library's tooltips show them.
        m_ToolTip.SetToolTip(control, info.Enabled == DefaultableBoolean.False ? null : info.ToolTipText);
    }

    /// <summary>Shows the control's tooltip now, below the mouse.</summary>
    public void ShowToolTip(Control control)
    {
        if (control == null || !m_Infos.TryGetValue(control, out var info) || string.IsNullOrEmpty(info.ToolTipText)) return;
        var point = control.PointToClient(Cursor.Position);
        m_ToolTip.ToolTipTitle = info.ToolTipTitle ?? string.Empty;
        m_ToolTip.Show(info.ToolTipText, control, point.X, point.Y + 20, AutoPopDelay > 0 ? AutoPopDelay : 5000);
        m_Shown = control;
    }

    public void ShowToolTip(Control control, Point location)
    {
        if (control == null || !m_Infos.TryGetValue(control, out var info) || string.IsNullOrEmpty(info.ToolTipText)) return;
        m_ToolTip.Show(info.ToolTipText, control, control.PointToClient(location));
        m_Shown = control;
    }

    public void HideToolTip()
    {
        if (m_Shown != null && !m_Shown.IsDisposed) m_ToolTip.Hide(m_Shown);
        m_Shown = null;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing) m_ToolTip.Dispose();
        base.Dispose(disposing);
    }
}

/// <summary>The tooltip of one control.</summary>
public class UltraToolTipInfo
{
    private string m_Text;

    public UltraToolTipInfo() { }

    public UltraToolTipInfo(string toolTipText, ToolTipImage toolTipImage, string toolTipTitle, DefaultableBoolean enabled)
    {
        m_Text = toolTipText;
        ToolTipImage = toolTipImage;
        ToolTipTitle = toolTipTitle;
        Enabled = enabled;
    }

    internal UltraToolTipManager Owner { get; set; }
    internal Control Control { get; set; }

    public string ToolTipText { get => m_Text; set { m_Text = value; if (Control != null) Owner?.Apply(Control, this); } }
    public string ToolTipTitle { get; set; }
    public ToolTipImage ToolTipImage { get; set; }
    public DefaultableBoolean Enabled { get; set; }
    public Appearance Appearance { get; set; } = new Appearance();
}
