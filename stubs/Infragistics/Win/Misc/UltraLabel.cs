// Stand-in for Infragistics (Infragistics.Win.Misc): written from the program's callers, not the vendor's code.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc;

/// <summary>Label: draws its text (and image) as its <see cref="UltraControlBase.Appearance"/> says.</summary>
[ToolboxItem(true)]
public class UltraLabel : UltraControlBase
{
    public UltraLabel()
    {
        SetStyle(ControlStyles.Selectable, false);
        TabStop = false;
        Size = new Size(100, 23);
    }

    public UIElementBorderStyle BorderStyleOuter { get; set; }
    public UIElementBorderStyle BorderStyleInner { get; set; }
    public bool WrapText { get; set; } = true;
    public bool UseMnemonic { get; set; } = true;
    /// <summary>
    /// This stub never looks up an Image that is an index or key into this list, so only a picture
    /// set directly is shown.
    /// </summary>
    public ImageList ImageList { get; set; }

    protected override void OnTextChanged(EventArgs e)
    {
        base.OnTextChanged(e);
        if (AutoSize) Size = GetPreferredSize(Size.Empty);
        Invalidate();
    }

    public override Size GetPreferredSize(Size proposedSize)
    {
        var size = TextRenderer.MeasureText(Text ?? string.Empty, Font);
        if (HasAppearance && Appearance.GetImage() is Image image) size.Width += image.Width + 2;
        return new Size(size.Width + Padding.Horizontal + 2, Math.Max(size.Height, 13) + Padding.Vertical + 2);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        var bounds = new Rectangle(Padding.Left, Padding.Top, ClientSize.Width - Padding.Horizontal, ClientSize.Height - Padding.Vertical);
        if (HasAppearance && Appearance.GetImage() is Image image)
        {
            e.Graphics.DrawImage(image, bounds.X, bounds.Y + (bounds.Height - image.Height) / 2, image.Width, image.Height);
            bounds = new Rectangle(bounds.X + image.Width + 2, bounds.Y, bounds.Width - image.Width - 2, bounds.Height);
        }
        var align = HasAppearance ? Appearance.GetTextAlign(ContentAlignment.TopLeft) : ContentAlignment.TopLeft;
        var flags = align switch
        {
            ContentAlignment.TopCenter => TextFormatFlags.HorizontalCenter,
            ContentAlignment.TopRight => TextFormatFlags.Right,
            ContentAlignment.MiddleLeft => TextFormatFlags.VerticalCenter,
            ContentAlignment.MiddleCenter => TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter,
            ContentAlignment.MiddleRight => TextFormatFlags.VerticalCenter | TextFormatFlags.Right,
            ContentAlignment.BottomLeft => TextFormatFlags.Bottom,
            ContentAlignment.BottomCenter => TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter,
            ContentAlignment.BottomRight => TextFormatFlags.Bottom | TextFormatFlags.Right,
            _ => TextFormatFlags.Default
        };
        if (WrapText) flags |= TextFormatFlags.WordBreak;
        if (!UseMnemonic) flags |= TextFormatFlags.NoPrefix;
        if (HasAppearance && Appearance.TextTrimming is TextTrimming.EllipsisCharacter or TextTrimming.EllipsisWord) flags |= TextFormatFlags.EndEllipsis;
        TextRenderer.DrawText(e.Graphics, Text, Font, bounds, Enabled ? ForeColor : SystemColors.GrayText, flags);
        // Every outer style other than Default and None is drawn as the same solid line here, and
        // BorderStyleInner is never drawn. Infragistics draws each border style in its own way.
        if (BorderStyleOuter is not (UIElementBorderStyle.Default or UIElementBorderStyle.None))
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, HasAppearance && !Appearance.BorderColor.IsEmpty ? Appearance.BorderColor : SystemColors.ControlDark, ButtonBorderStyle.Solid);
    }
}
