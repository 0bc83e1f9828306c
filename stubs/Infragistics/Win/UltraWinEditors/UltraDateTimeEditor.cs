// Stand-in for Infragistics (Infragistics.Win.UltraWinEditors): written from the program's callers, not the vendor's code.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors;

/// <summary>Date editor: a date picker; when <see cref="Nullable"/>, an unticked box means no date (null).</summary>
[ToolboxItem(true)]
public class UltraDateTimeEditor : HostingControlBase
{
    private readonly DateTimePicker m_Picker;
    private bool m_Nullable;

    public UltraDateTimeEditor()
    {
        m_Picker = new DateTimePicker { Format = DateTimePickerFormat.Short };
        Host(m_Picker);
        Size = new Size(144, 21);
        m_Picker.ValueChanged += (_, _) => ValueChanged?.Invoke(this, EventArgs.Empty);
    }

    public event EventHandler ValueChanged;

    public bool Nullable { get => m_Nullable; set { m_Nullable = value; m_Picker.ShowCheckBox = value; } }
    /// <summary>
    /// This stub only stores NullText and never shows it, unlike Infragistics, which displays that
    /// text while the editor holds no value.
    /// </summary>
    public string NullText { get; set; }
    public string FormatString { get => m_Picker.CustomFormat; set { m_Picker.CustomFormat = value; m_Picker.Format = string.IsNullOrEmpty(value) ? DateTimePickerFormat.Short : DateTimePickerFormat.Custom; } }
    public string MaskInput { get; set; }

    /// <summary>The date, or null when <see cref="Nullable"/> and unticked.</summary>
    public object Value
    {
        get => m_Nullable && !m_Picker.Checked ? null : m_Picker.Value;
        set
        {
            if (value is DateTime date) { m_Picker.Value = Fit(date); if (m_Nullable) m_Picker.Checked = true; }
            else if (m_Nullable) m_Picker.Checked = false;
        }
    }

    public DateTime DateTime { get => m_Picker.Value; set { m_Picker.Value = Fit(value); if (m_Nullable) m_Picker.Checked = true; } }

    public DateTime MinDate { get => m_Picker.MinDate; set => m_Picker.MinDate = value; }
    public DateTime MaxDate { get => m_Picker.MaxDate; set => m_Picker.MaxDate = value; }

    private DateTime Fit(DateTime date) => date < m_Picker.MinDate ? m_Picker.MinDate : date > m_Picker.MaxDate ? m_Picker.MaxDate : date;
}
