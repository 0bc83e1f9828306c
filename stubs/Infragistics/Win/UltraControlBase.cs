// Stand-in for Infragistics (Infragistics.Win): written from the program's callers, not the vendor's code.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win;

/// <summary>
/// Base of the stand-in controls: a plain Windows Forms control with the settings every control of
/// the library has. <see cref="Appearance"/> colours are put on the control itself.
/// </summary>
[ToolboxItem(false)]
public class UltraControlBase : Control, ISupportInitialize
{
    private Appearance m_Appearance;

    public UltraControlBase()
    {
        SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
    }

    public Appearance Appearance
    {
        get => m_Appearance ??= NewAppearance();
        set
        {
            if (m_Appearance != null) m_Appearance.SubObjectPropChanged -= AppearanceChanged;
            m_Appearance = value;
            if (m_Appearance != null) m_Appearance.SubObjectPropChanged += AppearanceChanged;
            OnAppearanceChanged();
        }
    }

    public bool HasAppearance => m_Appearance != null;

    /// <summary>
    /// These five settings are only stored. Nothing in this stub reads them, so app styling, OS
    /// themes and flat mode change nothing on screen.
    /// </summary>
    public TextRenderingMode TextRenderingMode { get; set; }
    public bool UseAppStyling { get; set; } = true;
    public DefaultableBoolean UseOsThemes { get; set; }
    public DefaultableBoolean UseFlatMode { get; set; }
    public string StyleSetName { get; set; }

    protected bool Initializing { get; private set; }

    public virtual void BeginInit() => Initializing = true;

    public virtual void EndInit()
    {
        Initializing = false;
        OnAppearanceChanged();
    }

    private Appearance NewAppearance()
    {
        var appearance = new Appearance();
        appearance.SubObjectPropChanged += AppearanceChanged;
        return appearance;
    }

    private void AppearanceChanged(object sender, EventArgs e) => OnAppearanceChanged();

    /// <summary>Puts the appearance's colours and font on the control and redraws.</summary>
    protected virtual void OnAppearanceChanged()
    {
        if (m_Appearance == null) return;
        // Only Transparent has an effect here. UseAlphaLevel is treated like Opaque, whereas
        // Infragistics blends with the appearance's alpha level.
        if (!m_Appearance.BackColor.IsEmpty && m_Appearance.BackColorAlpha != Alpha.Transparent) BackColor = m_Appearance.BackColor;
        if (m_Appearance.BackColorAlpha == Alpha.Transparent) BackColor = Color.Transparent;
        if (!m_Appearance.ForeColor.IsEmpty) ForeColor = m_Appearance.ForeColor;
        if (m_Appearance.FontData.IsSet) Font = m_Appearance.FontData.Apply(Parent?.Font ?? Control.DefaultFont);
        Invalidate();
    }
}

/// <summary>
/// A control drawn by a plain Windows Forms control inside it. Keys, mouse, drag, focus and text
/// of the inner control are raised as the outer control's own events.
/// </summary>
[ToolboxItem(false)]
public abstract class HostingControlBase : UltraControlBase
{
    private bool m_Forwarding;

    protected Control Inner { get; private set; }

    protected void Host(Control inner)
    {
        Inner = inner;
        inner.Dock = DockStyle.Fill;
        Controls.Add(inner);
        inner.KeyDown += (_, e) => OnKeyDown(e);
        inner.KeyUp += (_, e) => OnKeyUp(e);
        inner.KeyPress += (_, e) => OnKeyPress(e);
        inner.MouseDown += (_, e) => OnMouseDown(e);
        inner.MouseUp += (_, e) => OnMouseUp(e);
        inner.MouseMove += (_, e) => OnMouseMove(e);
        inner.MouseClick += (_, e) => OnMouseClick(e);
        inner.MouseDoubleClick += (_, e) => OnMouseDoubleClick(e);
        inner.Click += (_, e) => OnClick(e);
        inner.DoubleClick += (_, e) => OnDoubleClick(e);
        inner.MouseHover += (_, e) => OnMouseHover(e);
        inner.MouseEnter += (_, e) => OnMouseEnter(e);
        inner.MouseLeave += (_, e) => OnMouseLeave(e);
        inner.TextChanged += (_, _) => OnInnerTextChanged();
        inner.GotFocus += (_, e) => { m_Forwarding = true; try { OnGotFocus(e); } finally { m_Forwarding = false; } };
        inner.LostFocus += (_, e) => OnLostFocus(e);
        inner.Validating += (_, e) => OnValidating(e);
        inner.Validated += (_, e) => OnValidated(e);
        inner.DragDrop += (_, e) => OnDragDrop(e);
        inner.DragOver += (_, e) => OnDragOver(e);
        inner.DragEnter += (_, e) => OnDragEnter(e);
        inner.DragLeave += (_, e) => OnDragLeave(e);
        inner.GiveFeedback += (_, e) => OnGiveFeedback(e);
        inner.QueryContinueDrag += (_, e) => OnQueryContinueDrag(e);
        inner.AllowDrop = AllowDrop;
    }

    public override string Text
    {
        get => Inner != null ? Inner.Text : base.Text;
        set { if (Inner != null) Inner.Text = value; else base.Text = value; }
    }

    public override bool Focused => base.Focused || (Inner?.Focused ?? false);

    /// <summary>
    /// This is only stored. The inner control is present and editable at all times in this stub.
    /// </summary>
    public bool AlwaysInEditMode { get; set; }

    public override bool AllowDrop
    {
        get => base.AllowDrop;
        set { base.AllowDrop = value; if (Inner != null) Inner.AllowDrop = value; }
    }

    public override ContextMenuStrip ContextMenuStrip
    {
        get => base.ContextMenuStrip;
        set { base.ContextMenuStrip = value; if (Inner != null) Inner.ContextMenuStrip = value; }
    }

    /// <summary>The text of the inner control changed: the editor's TextChanged follows.</summary>
    protected virtual void OnInnerTextChanged() => OnTextChanged(EventArgs.Empty);

    protected override void OnGotFocus(EventArgs e)
    {
        base.OnGotFocus(e);
        if (!m_Forwarding && Inner != null && Inner.CanFocus) Inner.Focus();
    }

    protected override void OnAppearanceChanged()
    {
        base.OnAppearanceChanged();
        if (Inner == null || !HasAppearance) return;
        if (!Appearance.BackColor.IsEmpty) Inner.BackColor = Appearance.BackColor;
        if (!Appearance.ForeColor.IsEmpty) Inner.ForeColor = Appearance.ForeColor;
        if (Inner is TextBox box) box.TextAlign = Appearance.TextHAlign switch
        {
            HAlign.Right => HorizontalAlignment.Right,
            HAlign.Center => HorizontalAlignment.Center,
            _ => box.TextAlign
        };
    }
}

