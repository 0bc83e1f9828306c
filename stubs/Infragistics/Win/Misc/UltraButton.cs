// Stand-in for Infragistics (Infragistics.Win.Misc): written from the program's callers, not the vendor's code.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc;

/// <summary>Button: a push button showing the appearance's image; it can be a form's accept or cancel button.</summary>
[ToolboxItem(true)]
public class UltraButton : HostingControlBase, IButtonControl
{
    private readonly Button m_Button;

    public UltraButton()
    {
        m_Button = new Button { UseVisualStyleBackColor = true, TextImageRelation = TextImageRelation.ImageBeforeText };
        Host(m_Button);
        Size = new Size(75, 23);
    }

    public DialogResult DialogResult { get; set; }
    /// <summary>
    /// In this stub, ButtonStyle, ShowFocusRect, ShowOutline, ImageSize and WrapText are only
    /// stored, and the inner Button never uses them.
    /// </summary>
    public UIElementButtonStyle ButtonStyle { get; set; }
    public bool ShowFocusRect { get; set; } = true;
    public bool ShowOutline { get; set; } = true;
    public Size ImageSize { get; set; }
    public bool WrapText { get; set; }

    public override bool AutoSize { get => base.AutoSize; set { base.AutoSize = value; if (value) Size = m_Button.GetPreferredSize(Size.Empty); } }

    public void NotifyDefault(bool value) => m_Button.NotifyDefault(value);

    public void PerformClick() => OnClick(EventArgs.Empty);

    protected override void OnClick(EventArgs e)
    {
        base.OnClick(e);
        if (DialogResult != DialogResult.None && FindForm() is Form form) form.DialogResult = DialogResult;
    }

    protected override void OnAppearanceChanged()
    {
        base.OnAppearanceChanged();
        if (m_Button == null || !HasAppearance) return;
        m_Button.Image = Appearance.GetImage();
        m_Button.TextAlign = Appearance.GetTextAlign(ContentAlignment.MiddleCenter);
    }
}
