// Stand-in for Infragistics (Infragistics.Win.UltraWinStatusBar): written from the program's callers, not the vendor's code.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinStatusBar;

/// <summary>Status bar: a Windows Forms status strip with one item per panel (a progress bar for a progress panel).</summary>
[ToolboxItem(true)]
public class UltraStatusBar : StatusStrip, ISupportInitialize
{
    private bool m_Initializing;

    public UltraStatusBar()
    {
        Panels = new StatusPanelsCollection(this);
        SizingGrip = false;
    }

    public StatusPanelsCollection Panels { get; }
    /// <summary>
    /// ResizeStyle, UseFlatMode and TextRenderingMode are only stored in this stub and change
    /// nothing shown.
    /// </summary>
    public ResizeStyle ResizeStyle { get; set; }
    public DefaultableBoolean UseFlatMode { get; set; }
    public TextRenderingMode TextRenderingMode { get; set; }
    public bool UseAppStyling { get; set; } = true;
    public Appearance PanelAppearance { get; set; } = new Appearance();

    public void BeginInit() => m_Initializing = true;
    public void EndInit() { m_Initializing = false; Rebuild(); }

    /// <summary>Shows the panels again (after panels were added, removed or restyled).</summary>
    internal void Rebuild()
    {
        if (m_Initializing) return;
        SuspendLayout();
        Items.Clear();
        foreach (var panel in Panels) Items.Add(panel.Item);
        ResumeLayout();
    }
}

/// <summary>A panel of the status bar: text (and image), or a progress bar.</summary>
public class UltraStatusPanel : KeyedSubObjectBase
{
    private readonly ToolStripStatusLabel m_Label = new() { TextAlign = ContentAlignment.MiddleLeft, ImageAlign = ContentAlignment.MiddleLeft };
    private ToolStripProgressBar m_Progress;
    private PanelStyle m_Style;
    private PanelSizingMode m_SizingMode;
    private int m_Width = 100;
    private bool m_Visible = true;
    private Appearance m_Appearance;

    public UltraStatusPanel()
    {
        ProgressBarInfo = new ProgressBarInfo(this);
        Apply();
    }

    internal UltraStatusBar StatusBar { get; set; }

    /// <summary>The strip item showing the panel.</summary>
    internal ToolStripItem Item => m_Style == PanelStyle.Progress ? m_Progress ??= new ToolStripProgressBar() : m_Label;

    public string Text { get => m_Label.Text; set => m_Label.Text = value; }
    public string ToolTipText { get => m_Label.ToolTipText; set { m_Label.ToolTipText = value; if (m_Progress != null) m_Progress.ToolTipText = value; } }
    public int Width { get => m_Width; set { m_Width = value; Apply(); } }
    public int MinWidth { get; set; }
    public PanelSizingMode SizingMode { get => m_SizingMode; set { m_SizingMode = value; Apply(); } }
    public bool Visible { get => m_Visible; set { m_Visible = value; Apply(); } }
    public DefaultableBoolean WrapText { get; set; }
    public UIElementBorderStyle BorderStyle { get; set; }
    public KeyStateInfo KeyStateInfo { get; } = new KeyStateInfo();
    public ProgressBarInfo ProgressBarInfo { get; }

    /// <summary>
    /// Only Progress gets its own strip item in this stub; Date, Time, KeyState and the other
    /// styles show the panel's plain text, unlike Infragistics, which fills in the date, time or
    /// key state itself.
    /// </summary>
    public PanelStyle Style
    {
        get => m_Style;
        set { m_Style = value; Apply(); StatusBar?.Rebuild(); }
    }

    public Appearance Appearance
    {
        get
        {
            if (m_Appearance == null)
            {
                m_Appearance = new Appearance();
                m_Appearance.SubObjectPropChanged += (_, _) => Apply();
            }
            return m_Appearance;
        }
    }

    internal void Apply()
    {
        var item = Item;
        item.Available = m_Visible;
        item.AutoSize = m_SizingMode == PanelSizingMode.Automatic;
        if (m_SizingMode != PanelSizingMode.Automatic) item.Width = Math.Max(m_Width, MinWidth);
        m_Label.Spring = m_SizingMode == PanelSizingMode.Spring;
        if (m_Appearance != null)
        {
            m_Label.Image = m_Appearance.GetImage();
            m_Label.TextAlign = m_Appearance.GetTextAlign(ContentAlignment.MiddleLeft);
        }
        if (m_Progress != null)
        {
            m_Progress.Minimum = ProgressBarInfo.Minimum;
            m_Progress.Maximum = ProgressBarInfo.Maximum;
            m_Progress.Value = Math.Max(ProgressBarInfo.Minimum, Math.Min(ProgressBarInfo.Maximum, ProgressBarInfo.Value));
        }
    }
}

public class StatusPanelsCollection : KeyedList<UltraStatusPanel>
{
    private readonly UltraStatusBar m_Owner;

    internal StatusPanelsCollection(UltraStatusBar owner) : base(p => p.Key) => m_Owner = owner;

    public UltraStatusPanel Add(string key) => Add(new UltraStatusPanel { Key = key });
    public void AddRange(UltraStatusPanel[] panels) => base.AddRange(panels);

    protected override void Attach(UltraStatusPanel item) => item.StatusBar = m_Owner;
    protected override void OnChanged() { base.OnChanged(); m_Owner.Rebuild(); }
}

public class KeyStateInfo : SubObjectBase
{
    public Keys Key { get; set; }
    public string OnText { get; set; }
    public string OffText { get; set; }
}

/// <summary>The progress shown by a progress panel.</summary>
public class ProgressBarInfo : SubObjectBase
{
    private readonly UltraStatusPanel m_Panel;
    private int m_Value, m_Minimum, m_Maximum = 100;

    internal ProgressBarInfo(UltraStatusPanel panel) => m_Panel = panel;

    /// <summary>
    /// ShowLabel and Label are only stored; the progress bar here shows no label text, unlike
    /// Infragistics' progress panel.
    /// </summary>
    public bool ShowLabel { get; set; } = true;
    public int Value { get => m_Value; set { m_Value = value; m_Panel.Apply(); } }
    public int Minimum { get => m_Minimum; set { m_Minimum = value; m_Panel.Apply(); } }
    public int Maximum { get => m_Maximum; set { m_Maximum = value; m_Panel.Apply(); } }
    public string Label { get; set; }
}

public enum PanelStyle { Default, Text, AutoStatusText, Progress, Date, Time, KeyState, Button, StateButton, ControlContainer, Link }
public enum PanelSizingMode { Default, Fixed, Automatic, Adjustable, Spring }
public enum ResizeStyle { Default, None, Deferred, Immediate, Visible, HeaderSize }
