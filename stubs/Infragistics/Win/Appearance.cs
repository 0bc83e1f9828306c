// Stand-in for Infragistics (Infragistics.Win): written from the program's callers, not the vendor's code.
using System.Drawing;
using Infragistics.Shared;

namespace Infragistics.Win;

/// <summary>
/// How something looks: colours, font, image and alignment. The stand-in controls read it when they
/// draw or lay out; a change raises <see cref="SubObjectBase.SubObjectPropChanged"/> so they redraw.
/// </summary>
public class Appearance : AppearanceBase
{
    private Color m_BackColor = Color.Empty, m_BackColor2 = Color.Empty, m_ForeColor = Color.Empty, m_BorderColor = Color.Empty;
    private object m_Image;
    private HAlign m_TextHAlign;
    private VAlign m_TextVAlign;

    public Appearance()
    {
        FontData = new FontData();
        FontData.SubObjectPropChanged += (_, _) => NotifyPropChange();
    }

    public Appearance(string key) : this() => Key = key;

    public string Key { get; set; }

    public override Color BackColor { get => m_BackColor; set { m_BackColor = value; NotifyPropChange(); } }
    public Color BackColor2 { get => m_BackColor2; set { m_BackColor2 = value; NotifyPropChange(); } }
    /// <summary>
    /// BackColorAlpha, BackColor2's gradient settings, ImageBackground, ImageHAlign, ImageVAlign
    /// and TextTrimming are plain properties in this stub. Setting them raises no
    /// SubObjectPropChanged, so a control does not redraw until some other setting changes.
    /// Infragistics raises a change notice for these too.
    /// </summary>
    public Alpha BackColorAlpha { get; set; }
    public GradientStyle BackGradientStyle { get; set; }
    public GradientAlignment BackGradientAlignment { get; set; }
    public override Color ForeColor { get => m_ForeColor; set { m_ForeColor = value; NotifyPropChange(); } }
    public Color BorderColor { get => m_BorderColor; set { m_BorderColor = value; NotifyPropChange(); } }
    public FontData FontData { get; }

    /// <summary>An <see cref="System.Drawing.Image"/>, or an index/key into the owner's image list.</summary>
    public object Image { get => m_Image; set { m_Image = value; NotifyPropChange(); } }
    public Image ImageBackground { get; set; }
    public HAlign ImageHAlign { get; set; }
    public VAlign ImageVAlign { get; set; }
    public HAlign TextHAlign { get => m_TextHAlign; set { m_TextHAlign = value; NotifyPropChange(); } }
    public VAlign TextVAlign { get => m_TextVAlign; set { m_TextVAlign = value; NotifyPropChange(); } }

    /// <summary>Resource form of <see cref="TextVAlign"/>.</summary>
    public string TextVAlignAsString
    {
        get => TextVAlign.ToString();
        set => TextVAlign = Enum.TryParse(value, true, out VAlign v) ? v : VAlign.Default;
    }

    public TextTrimming TextTrimming { get; set; }

    /// <summary>The image as a picture (null when it is an index into an image list).</summary>
    public Image GetImage() => m_Image as Image;

    /// <summary>The font this appearance makes of a base font.</summary>
    public Font GetFont(Font baseFont) => FontData.Apply(baseFont);

    /// <summary>Text alignment for drawing, from <see cref="TextHAlign"/>/<see cref="TextVAlign"/>.</summary>
    public ContentAlignment GetTextAlign(ContentAlignment fallback)
    {
        var h = TextHAlign == HAlign.Default ? fallback switch
        {
            ContentAlignment.TopCenter or ContentAlignment.MiddleCenter or ContentAlignment.BottomCenter => HAlign.Center,
            ContentAlignment.TopRight or ContentAlignment.MiddleRight or ContentAlignment.BottomRight => HAlign.Right,
            _ => HAlign.Left
        } : TextHAlign;
        var v = TextVAlign == VAlign.Default ? fallback switch
        {
            ContentAlignment.TopLeft or ContentAlignment.TopCenter or ContentAlignment.TopRight => VAlign.Top,
            ContentAlignment.BottomLeft or ContentAlignment.BottomCenter or ContentAlignment.BottomRight => VAlign.Bottom,
            _ => VAlign.Middle
        } : TextVAlign;
        return (h, v) switch
        {
            (HAlign.Center, VAlign.Top) => ContentAlignment.TopCenter,
            (HAlign.Right, VAlign.Top) => ContentAlignment.TopRight,
            (_, VAlign.Top) => ContentAlignment.TopLeft,
            (HAlign.Center, VAlign.Bottom) => ContentAlignment.BottomCenter,
            (HAlign.Right, VAlign.Bottom) => ContentAlignment.BottomRight,
            (_, VAlign.Bottom) => ContentAlignment.BottomLeft,
            (HAlign.Center, _) => ContentAlignment.MiddleCenter,
            (HAlign.Right, _) => ContentAlignment.MiddleRight,
            _ => ContentAlignment.MiddleLeft
        };
    }
}

/// <summary>Font settings of an <see cref="Appearance"/>; unset parts come from the control's font.</summary>
public class FontData : SubObjectBase
{
    private DefaultableBoolean m_Bold, m_Italic, m_Underline, m_Strikeout;
    private string m_Name;
    private float m_SizeInPoints;

    public DefaultableBoolean Bold { get => m_Bold; set { m_Bold = value; NotifyPropChange(); } }
    public DefaultableBoolean Italic { get => m_Italic; set { m_Italic = value; NotifyPropChange(); } }
    public DefaultableBoolean Underline { get => m_Underline; set { m_Underline = value; NotifyPropChange(); } }
    public DefaultableBoolean Strikeout { get => m_Strikeout; set { m_Strikeout = value; NotifyPropChange(); } }
    public string Name { get => m_Name; set { m_Name = value; NotifyPropChange(); } }
    public float SizeInPoints { get => m_SizeInPoints; set { m_SizeInPoints = value; NotifyPropChange(); } }

    public bool IsSet => m_Bold != DefaultableBoolean.Default || m_Italic != DefaultableBoolean.Default
        || m_Underline != DefaultableBoolean.Default || m_Strikeout != DefaultableBoolean.Default
        || !string.IsNullOrEmpty(m_Name) || m_SizeInPoints > 0;

    public Font Apply(Font baseFont)
    {
        if (baseFont == null || !IsSet) return baseFont;
        var style = baseFont.Style;
        style = Flag(style, FontStyle.Bold, m_Bold);
        style = Flag(style, FontStyle.Italic, m_Italic);
        style = Flag(style, FontStyle.Underline, m_Underline);
        style = Flag(style, FontStyle.Strikeout, m_Strikeout);
        return new Font(string.IsNullOrEmpty(m_Name) ? baseFont.FontFamily.Name : m_Name,
            m_SizeInPoints > 0 ? m_SizeInPoints : baseFont.SizeInPoints, style, GraphicsUnit.Point);
    }

    private static FontStyle Flag(FontStyle style, FontStyle flag, DefaultableBoolean value) =>
        value switch { DefaultableBoolean.True => style | flag, DefaultableBoolean.False => style & ~flag, _ => style };
}

public enum DefaultableBoolean { Default, True, False }
public enum HAlign { Default, Left, Center, Right }
public enum VAlign { Default, Top, Middle, Bottom }
public enum Alpha { Default, UseAlphaLevel, Opaque, Transparent }
public enum GradientStyle { Default, None, Vertical, Horizontal }
public enum GradientAlignment { Default, Element, Client, Container, Form }
public enum TextTrimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
public enum TextRenderingMode { Default, GDI, GDIPlus, GdiPlus = GDIPlus, ClearTypeGridFit }
public enum UIElementBorderStyle { Default, None, Solid, Dotted, Dashed, Inset, InsetSoft, Raised, RaisedSoft, Rounded1, Rounded4, TwoColor, Etched, WindowsVista }
public enum UIElementButtonStyle { Default, Button, Flat, Standalone, PopupBorderless, Borderless }
public enum ButtonDisplayStyle { Always, OnMouseEnter, OnMouseEnterOrFocus, Never }
public enum EditCheckStyle { Default, Check, Custom, Image, Ok, Button }
public enum CheckStyle { None, CheckBox }
public enum DropDownStyle { Default, DropDown, DropDownList }
public enum ToolTipImage { None, Default, Info, Warning, Error, Custom }
public enum RelativePosition { Before, After }
public enum ItemCheckArea { Default, CheckBox, Item }
public enum EditorWithComboValueSource { Default, SelectedItem, CheckedItems }

/// <summary>Helpers the stand-in controls share.</summary>
internal static class DefaultableBooleanExtensions
{
    public static bool Is(this DefaultableBoolean value, bool whenDefault) =>
        value == DefaultableBoolean.Default ? whenDefault : value == DefaultableBoolean.True;

    public static DefaultableBoolean ToDefaultable(this bool value) => value ? DefaultableBoolean.True : DefaultableBoolean.False;
}
