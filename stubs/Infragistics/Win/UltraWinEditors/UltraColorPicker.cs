// Stand-in for Infragistics (Infragistics.Win.UltraWinEditors): written from the program's callers, not the vendor's code.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraColorPalette;

namespace Infragistics.Win.UltraWinEditors;

/// <summary>Colour editor: shows the colour; a click opens the colour dialog.</summary>
[ToolboxItem(true)]
public class UltraColorPicker : HostingControlBase
{
    private readonly Button m_Button;
    private Color m_Color = Color.Black;

    public UltraColorPicker()
    {
        m_Button = new Button { FlatStyle = FlatStyle.Flat, TextAlign = ContentAlignment.MiddleLeft, ImageAlign = ContentAlignment.MiddleLeft, TextImageRelation = TextImageRelation.ImageBeforeText };
        Host(m_Button);
        Size = new Size(120, 21);
        // A click opens the standard Windows colour dialog, while the Infragistics colour picker
        // drops down its own colour palette instead.
        m_Button.Click += (_, _) => ChooseColor();
        ShowColor();
    }

    public event EventHandler ColorChanged;

    public Color Color
    {
        get => m_Color;
        set { if (m_Color == value) return; m_Color = value; ShowColor(); ColorChanged?.Invoke(this, EventArgs.Empty); }
    }

    public object Value { get => m_Color; set => Color = value is Color c ? c : Color.Empty; }

    /// <summary>The colour's name; the name of a known colour (e.g. "Control") sets that colour.</summary>
    public override string Text
    {
        get => base.Text;
        set { var color = Color.FromName(value ?? string.Empty); if (color.IsKnownColor) Color = color; else base.Text = value; }
    }

    public ColorPickerEditorStyle Style { get; set; }

    private void ChooseColor()
    {
        using var dialog = new ColorDialog { Color = m_Color, FullOpen = true };
        if (dialog.ShowDialog(FindForm()) == DialogResult.OK) Color = dialog.Color;
    }

    private void ShowColor()
    {
        var swatch = new Bitmap(16, 12);
        using (var g = Graphics.FromImage(swatch))
        {
            using var brush = new SolidBrush(m_Color);
            g.FillRectangle(brush, 0, 0, 16, 12);
            g.DrawRectangle(Pens.Black, 0, 0, 15, 11);
        }
        m_Button.Image?.Dispose();
        m_Button.Image = swatch;
        m_Button.Text = m_Color.IsNamedColor ? m_Color.Name : $"{m_Color.R}, {m_Color.G}, {m_Color.B}";
    }
}
