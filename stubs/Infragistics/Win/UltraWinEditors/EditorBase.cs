// Stand-in for Infragistics (Infragistics.Win.UltraWinEditors): written from the program's callers, not the vendor's code.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors;

/// <summary>
/// An editor drawn by a plain Windows Forms control inside it. Keys, mouse, focus and text of the
/// inner control are raised as the editor's own events.
/// </summary>
[ToolboxItem(false)]
public abstract class HostingEditorBase : UltraControlBase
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
    }

    public override string Text
    {
        get => Inner != null ? Inner.Text : base.Text;
        set { if (Inner != null) Inner.Text = value; else base.Text = value; }
    }

    public override bool Focused => base.Focused || (Inner?.Focused ?? false);

    public bool AlwaysInEditMode { get; set; }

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

/// <summary>An editor showing its text in a text box (text, numeric, currency editors).</summary>
[ToolboxItem(false)]
public abstract class TextBoxEditorBase : HostingEditorBase
{
    protected TextBoxEditorBase()
    {
        TextBox = new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
        Host(TextBox);
        Size = new System.Drawing.Size(100, 21);
    }

    protected TextBox TextBox { get; }

    public bool ReadOnly { get => TextBox.ReadOnly; set => TextBox.ReadOnly = value; }
    public int MaxLength { get => TextBox.MaxLength; set => TextBox.MaxLength = value; }
    public int SelectionStart { get => TextBox.SelectionStart; set => TextBox.SelectionStart = value; }
    public int SelectionLength { get => TextBox.SelectionLength; set => TextBox.SelectionLength = value; }
    public string SelectedText { get => TextBox.SelectedText; set => TextBox.SelectedText = value; }
    public int SelStart { get => SelectionStart; set => SelectionStart = value; }
    public int SelLength { get => SelectionLength; set => SelectionLength = value; }
    public string SelText { get => SelectedText; set => SelectedText = value; }
    public string NullText { get; set; }

    public void SelectAll() => TextBox.SelectAll();
}

public enum NumericType { Integer, Double, Decimal }
