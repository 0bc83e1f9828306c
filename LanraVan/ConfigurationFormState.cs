using System.Drawing;
using System.Windows.Forms;

namespace LanraVan;

/// <summary>
/// The position, size and state of a form, kept as a setting.
/// </summary>
public class ConfigurationFormState
{
    public int Left { get; set; }

    public int Top { get; set; }

    public int Width { get; set; }

    public int Height { get; set; }

    public FormWindowState WindowState { get; set; }

    public Rectangle Bounds => new(Left, Top, Width, Height);
}
