// Stand-in for Infragistics (Infragistics.Win.UltraWinEditors): written from the program's callers, not the vendor's code.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors;

/// <summary>Picture box: draws <see cref="Image"/>, scaled down to fit when it is larger.</summary>
[ToolboxItem(true)]
public class UltraPictureBox : UltraControlBase
{
    private object m_Image;

    public object Image { get => m_Image; set { m_Image = value; if (AutoSize && value is System.Drawing.Image i) Size = i.Size; Invalidate(); } }
    public System.Drawing.Image DefaultImage { get; set; }
    public Color BorderShadowColor { get; set; }
    /// <summary>
    /// BorderStyle and BorderShadowColor are only stored in this stub, which draws no border,
    /// unlike the Infragistics picture box.
    /// </summary>
    public UIElementBorderStyle BorderStyle { get; set; }
    public bool ScaleImage { get; set; } = true;

    public override bool AutoSize { get => base.AutoSize; set { base.AutoSize = value; if (value && m_Image is System.Drawing.Image i) Size = i.Size; } }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        var image = m_Image as System.Drawing.Image ?? DefaultImage;
        if (image == null) return;
        var scale = Math.Min(1f, Math.Min((float)ClientSize.Width / image.Width, (float)ClientSize.Height / image.Height));
        var size = new Size((int)(image.Width * scale), (int)(image.Height * scale));
        e.Graphics.DrawImage(image, new Rectangle((ClientSize.Width - size.Width) / 2, (ClientSize.Height - size.Height) / 2, size.Width, size.Height));
    }
}
