// Stand-in for Infragistics (Infragistics.Win.UltraWinEditors): written from the program's callers, not the vendor's code.
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinEditors;

/// <summary>
/// Base of the number editors: the text is parsed into the value as the user types (in the
/// current culture); a value that is set is shown formatted. On leaving, the value is kept
/// between <see cref="MinValue"/> and <see cref="MaxValue"/>.
/// </summary>
[ToolboxItem(false)]
public abstract class NumberEditorBase : TextBoxEditorBase
{
    private object m_Value;
    private object m_MinValue, m_MaxValue;
    private NumericType m_NumericType;
    private bool m_Updating;

    protected NumberEditorBase()
    {
        TextBox.TextAlign = HorizontalAlignment.Right;
        m_Value = Convert(0);
        ShowValue();
    }

    public event EventHandler ValueChanged;

    public NumericType NumericType
    {
        get => m_NumericType;
        set { m_NumericType = value; m_Value = m_Value == null ? null : Convert(m_Value); ShowValue(); }
    }

    /// <summary>The number (boxed as int, double or decimal by <see cref="NumericType"/>); null when empty and <see cref="Nullable"/>.</summary>
    protected object NumberValue
    {
        get => m_Value;
        set => SetValue(value == null || value is DBNull || (value is string s && s.Length == 0) ? (Nullable ? null : Convert(0)) : Clamp(Convert(value)), true);
    }

    public object MinValue { get => m_MinValue; set { m_MinValue = value; if (m_Value != null) SetValue(Clamp(m_Value), true); } }
    public object MaxValue { get => m_MaxValue; set { m_MaxValue = value; if (m_Value != null) SetValue(Clamp(m_Value), true); } }
    public bool Nullable { get; set; }
    public string FormatString { get; set; }
    public string MaskInput { get; set; }
    public char PromptChar { get; set; } = '_';
    public ButtonDisplayStyle SpinButtonDisplayStyle { get; set; }
    public MaskedEditTabNavigation TabNavigation { get; set; }
    public IFormatProvider FormatProvider { get; set; }

    public void ResetFormatProvider() => FormatProvider = null;

    protected IFormatProvider Culture => FormatProvider ?? CultureInfo.CurrentCulture;

    private void SetValue(object value, bool show)
    {
        var changed = !Equals(value, m_Value);
        m_Value = value;
        if (show) ShowValue();
        if (changed) ValueChanged?.Invoke(this, EventArgs.Empty);
    }

    protected virtual string Format(object value)
    {
        if (value == null) return NullText ?? string.Empty;
        if (!string.IsNullOrEmpty(FormatString)) return ((IFormattable)value).ToString(FormatString, Culture);
        var decimals = MaskDecimals();
        return decimals >= 0 ? ((IFormattable)value).ToString("F" + decimals, Culture) : ((IFormattable)value).ToString(null, Culture);
    }

    /// <summary>Digits after the separator that <see cref="MaskInput"/> allows (-1: no mask).</summary>
    private int MaskDecimals()
    {
        if (string.IsNullOrEmpty(MaskInput)) return m_NumericType == NumericType.Integer ? 0 : -1;
        var dot = MaskInput.IndexOf('.');
        return dot < 0 ? 0 : MaskInput.Substring(dot + 1).Count(c => c == 'n' || c == '#' || c == '0');
    }

    private void ShowValue()
    {
        m_Updating = true;
        try { TextBox.Text = Format(m_Value); }
        finally { m_Updating = false; }
    }

    protected override void OnInnerTextChanged()
    {
        base.OnInnerTextChanged();
        if (m_Updating) return;
        var text = TextBox.Text.Trim();
        if (text.Length == 0) { SetValue(Nullable ? null : Convert(0), false); return; }
        if (decimal.TryParse(text, NumberStyles.Currency, Culture, out var number))
            SetValue(Convert(number), false);
    }

    protected override void OnLeave(EventArgs e)
    {
        if (m_Value != null) SetValue(Clamp(m_Value), false);
        ShowValue();
        base.OnLeave(e);
    }

    protected object Convert(object value)
    {
        var number = value is IConvertible c ? c.ToDecimal(Culture) : 0m;
        return m_NumericType switch
        {
            NumericType.Double => (object)(double)number,
            NumericType.Decimal => number,
            _ => (object)(int)Math.Round(number)
        };
    }

    private object Clamp(object value)
    {
        var number = ((IConvertible)value).ToDecimal(Culture);
        if (m_MinValue is IConvertible min && number < min.ToDecimal(Culture)) return Convert(min);
        if (m_MaxValue is IConvertible max && number > max.ToDecimal(Culture)) return Convert(max);
        return value;
    }
}

/// <summary>Number editor: <see cref="Value"/> is boxed as int, double or decimal (by NumericType), null when empty and Nullable.</summary>
[ToolboxItem(true)]
public class UltraNumericEditor : NumberEditorBase
{
    public object Value { get => NumberValue; set => NumberValue = value; }
}

/// <summary>Money editor: a decimal amount shown with the currency of <see cref="NumberEditorBase.FormatProvider"/>.</summary>
[ToolboxItem(true)]
public class UltraCurrencyEditor : NumberEditorBase
{
    public UltraCurrencyEditor() => NumericType = NumericType.Decimal;

    public decimal Value { get => NumberValue == null ? 0m : System.Convert.ToDecimal(NumberValue, Culture); set => NumberValue = value; }

    protected override string Format(object value) =>
        value == null || !string.IsNullOrEmpty(FormatString) ? base.Format(value) : System.Convert.ToDecimal(value, Culture).ToString("C", Culture);
}
