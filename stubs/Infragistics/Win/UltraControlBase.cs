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
        if (!m_Appearance.BackColor.IsEmpty && m_Appearance.BackColorAlpha != Alpha.Transparent) BackColor = m_Appearance.BackColor;
        if (m_Appearance.BackColorAlpha == Alpha.Transparent) BackColor = Color.Transparent;
        if (!m_Appearance.ForeColor.IsEmpty) ForeColor = m_Appearance.ForeColor;
        if (m_Appearance.FontData.IsSet) Font = m_Appearance.FontData.Apply(Parent?.Font ?? Control.DefaultFont);
        Invalidate();
    }
}
