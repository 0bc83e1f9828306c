// Stand-in for FarPoint Spread for WinForms (FarPoint.Win.Spread.CellType): number, currency and
// percent cells. The format enums follow the .NET number patterns, in that order, so a format is
// applied through NumberFormatInfo. Only what TalviNix uses, written from its callers.
using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.Serialization;

namespace FarPoint.Win.Spread.CellType
{
    /// <summary>Whether numbers below one show the zero before the decimal separator.</summary>
    public enum LeadingZero { UseRegional, Yes, No }

    /// <summary>Negative numbers; same order as NumberFormatInfo.NumberNegativePattern, -1 keeps the regional one.</summary>
    public enum NegativeFormat
    {
        UseRegional = -1, Parentheses, SignNumber, SignSpaceNumber, NumberSign, NumberSpaceSign
    }

    /// <summary>Negative amounts; same order as NumberFormatInfo.CurrencyNegativePattern ($ is the symbol).</summary>
    public enum CurrencyNegativeFormat
    {
        UseRegional = -1,
        ParenthesesSymbolNumber, SignSymbolNumber, SymbolSignNumber, SymbolNumberSign,
        ParenthesesNumberSymbol, SignNumberSymbol, NumberSignSymbol, NumberSymbolSign,
        SignNumberSpaceSymbol, SignSymbolSpaceNumber, NumberSpaceSymbolSign, SymbolSpaceNumberSign,
        SymbolSpaceSignNumber, NumberSignSpaceSymbol, ParenthesesSymbolSpaceNumber, ParenthesesNumberSpaceSymbol
    }

    /// <summary>Positive amounts; same order as NumberFormatInfo.CurrencyPositivePattern.</summary>
    public enum CurrencyPositiveFormat
    {
        UseRegional = -1, SymbolNumber, NumberSymbol, SymbolSpaceNumber, NumberSpaceSymbol
    }

    /// <summary>Negative percentages; same order as NumberFormatInfo.PercentNegativePattern.</summary>
    public enum PercentNegativeFormat
    {
        UseRegional = -1,
        SignNumberSpacePercent, SignNumberPercent, SignPercentNumber, PercentSignNumber,
        PercentNumberSign, NumberSignPercent, NumberPercentSign, SignPercentSpaceNumber,
        NumberSpacePercentSign, PercentSpaceNumberSign, PercentSpaceSignNumber, NumberSignSpacePercent
    }

    /// <summary>Positive percentages; same order as NumberFormatInfo.PercentPositivePattern.</summary>
    public enum PercentPositiveFormat
    {
        UseRegional = -1, NumberSpacePercent, NumberPercent, PercentNumber, PercentSpaceNumber
    }

    /// <summary>
    /// Shared part of the number cells: decimals (all of them with FixedPoint, else only those
    /// needed), separators, limits and red negatives. Values are stored as double.
    /// </summary>
    [Serializable]
    public abstract class NumberBaseCellType : EditBaseCellType
    {
        protected NumberBaseCellType()
        {
        }

        protected NumberBaseCellType(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected NumberBaseCellType(NumberBaseCellType other) : base(other)
        {
            DecimalPlaces = other.DecimalPlaces;
            FixedPoint = other.FixedPoint;
            DecimalSeparator = other.DecimalSeparator;
            Separator = other.Separator;
            ShowSeparator = other.ShowSeparator;
            NegativeRed = other.NegativeRed;
            MaximumValue = other.MaximumValue;
            MinimumValue = other.MinimumValue;
            LeadingZero = other.LeadingZero;
            SpinButton = other.SpinButton;
        }

        public int DecimalPlaces { get; set; } = 2;
        public bool FixedPoint { get; set; } = true;
        public string DecimalSeparator { get; set; }
        public string Separator { get; set; }
        public bool ShowSeparator { get; set; }
        public bool NegativeRed { get; set; }
        public double MaximumValue { get; set; } = double.MaxValue;
        public double MinimumValue { get; set; } = double.MinValue;

        /// <summary>Whether a number below one is shown with its zero before the separator (0,5 or ,5).</summary>
        public LeadingZero LeadingZero { get; set; }

        /// <summary>Whether the editor offers up and down buttons.</summary>
        public bool SpinButton { get; set; }

        /// <summary>The .NET format letter (N, C or P) and the number format to use.</summary>
        internal abstract string FormatLetter { get; }

        internal abstract NumberFormatInfo MakeFormat(bool forEdit);

        internal NumberFormatInfo BaseFormat()
        {
            var nfi = (NumberFormatInfo)CultureInfo.CurrentCulture.NumberFormat.Clone();
            if (!string.IsNullOrEmpty(DecimalSeparator))
            {
                nfi.NumberDecimalSeparator = nfi.CurrencyDecimalSeparator = nfi.PercentDecimalSeparator = DecimalSeparator;
            }
            if (!string.IsNullOrEmpty(Separator))
            {
                nfi.NumberGroupSeparator = nfi.CurrencyGroupSeparator = nfi.PercentGroupSeparator = Separator;
            }
            return nfi;
        }

        internal static void NoGrouping(NumberFormatInfo nfi)
        {
            nfi.NumberGroupSizes = nfi.CurrencyGroupSizes = nfi.PercentGroupSizes = new[] { 0 };
        }

        /// <summary>The number the value stands for, or null.</summary>
        internal static double? ToDouble(object value)
        {
            if (value == null) return null;
            if (SheetView.IsNumber(value)) return Convert.ToDouble(value);
            if (value is string s && double.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out var d)) return d;
            return null;
        }

        internal override string Format(object value) => FormatNumber(value, false);

        internal override string FormatForEdit(object value) => FormatNumber(value, true);

        private string FormatNumber(object value, bool forEdit)
        {
            var number = ToDouble(value);
            if (number == null) return value?.ToString() ?? string.Empty;
            double shown = FormatLetter == "P" ? number.Value * 100 : number.Value;
            int places = Math.Max(0, Math.Min(15, DecimalPlaces));
            if (!FixedPoint || forEdit)
            {
                // Only the decimals the rounded number needs.
                double rounded = Math.Round(shown, places);
                int needed = 0;
                while (needed < places && Math.Abs(Math.Round(rounded, needed) - rounded) > 1e-9 * Math.Max(1, Math.Abs(rounded))) needed++;
                places = needed;
            }
            var format = MakeFormat(forEdit);
            string text = number.Value.ToString(FormatLetter + places, format).Trim();
            if (LeadingZero == LeadingZero.No && Math.Abs(shown) < 1)
            {
                // "0,5" becomes ",5"; the zero is the one just before the decimal separator.
                string dec = FormatLetter == "C" ? format.CurrencyDecimalSeparator : FormatLetter == "P" ? format.PercentDecimalSeparator : format.NumberDecimalSeparator;
                int at = text.IndexOf("0" + dec, StringComparison.Ordinal);
                if (at >= 0 && (at == 0 || !char.IsDigit(text[at - 1]))) text = text.Remove(at, 1);
            }
            return text;
        }

        /// <summary>Reads typed text: separators, symbols and spaces are skipped, parentheses or a minus make it negative.</summary>
        internal override object Parse(string text)
        {
            var nfi = MakeFormat(true);
            string dec = FormatLetter == "C" ? nfi.CurrencyDecimalSeparator : FormatLetter == "P" ? nfi.PercentDecimalSeparator : nfi.NumberDecimalSeparator;
            bool negative = text.Contains("-") || text.Contains("(");
            var sb = new System.Text.StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                if (char.IsDigit(text[i])) sb.Append(text[i]);
                else if (string.CompareOrdinal(text, i, dec, 0, dec.Length) == 0) { sb.Append('.'); i += dec.Length - 1; }
            }
            if (sb.Length == 0 || !double.TryParse(sb.ToString(), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var d))
            {
                return null;
            }
            if (negative) d = -d;
            if (FormatLetter == "P") d /= 100;
            d = Math.Max(MinimumValue, Math.Min(MaximumValue, d));
            return Stored(d);
        }

        /// <summary>The type values of this cell are stored as.</summary>
        internal virtual object Stored(double d) => d;

        internal override bool AcceptsChar(char c)
        {
            var nfi = MakeFormat(true);
            return char.IsDigit(c) || c == '-' || c == '(' || c == ')' || c == ' '
                   || nfi.NumberDecimalSeparator.IndexOf(c) >= 0 || nfi.CurrencyDecimalSeparator.IndexOf(c) >= 0
                   || nfi.NumberGroupSeparator.IndexOf(c) >= 0 || c == '%' || nfi.CurrencySymbol.IndexOf(c) >= 0
                   || c == '.' || c == ',';
        }

        internal override Color TextColor(object value, Appearance appearance) =>
            NegativeRed && ToDouble(value) < 0 ? Color.Red : base.TextColor(value, appearance);

        internal override CellHorizontalAlignment DefaultAlignment(object value) => CellHorizontalAlignment.Right;

        internal override CellHorizontalAlignment EditorGeneralAlignment => CellHorizontalAlignment.Right;
    }

    /// <summary>A number cell.</summary>
    [Serializable]
    public class NumberCellType : NumberBaseCellType
    {
        public NumberCellType()
        {
        }

        protected NumberCellType(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public NumberCellType(NumberCellType other) : base(other)
        {
            NegativeFormat = other.NegativeFormat;
        }

        public NegativeFormat NegativeFormat { get; set; } = NegativeFormat.UseRegional;

        internal override string FormatLetter => "N";

        internal override NumberFormatInfo MakeFormat(bool forEdit)
        {
            var nfi = BaseFormat();
            if (!ShowSeparator || forEdit) NoGrouping(nfi);
            if (NegativeFormat != NegativeFormat.UseRegional && !forEdit) nfi.NumberNegativePattern = (int)NegativeFormat;
            if (forEdit) nfi.NumberNegativePattern = 1;
            return nfi;
        }
    }

    /// <summary>An amount cell, with or without its currency symbol; values are stored as decimal.</summary>
    [Serializable]
    public class CurrencyCellType : NumberBaseCellType
    {
        public CurrencyCellType()
        {
        }

        protected CurrencyCellType(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public CurrencyCellType(CurrencyCellType other) : base(other)
        {
            CurrencySymbol = other.CurrencySymbol;
            ShowCurrencySymbol = other.ShowCurrencySymbol;
            NegativeFormat = other.NegativeFormat;
            PositiveFormat = other.PositiveFormat;
        }

        /// <summary>The largest and smallest amount that can be entered, as decimals.</summary>
        public new decimal MaximumValue
        {
            get { return ToDecimal(base.MaximumValue); }
            set { base.MaximumValue = (double)value; }
        }

        public new decimal MinimumValue
        {
            get { return ToDecimal(base.MinimumValue); }
            set { base.MinimumValue = (double)value; }
        }

        private static decimal ToDecimal(double d) =>
            d >= (double)decimal.MaxValue ? decimal.MaxValue : d <= (double)decimal.MinValue ? decimal.MinValue : (decimal)d;

        public string CurrencySymbol { get; set; }
        public bool ShowCurrencySymbol { get; set; } = true;
        public CurrencyNegativeFormat NegativeFormat { get; set; } = CurrencyNegativeFormat.UseRegional;
        public CurrencyPositiveFormat PositiveFormat { get; set; } = CurrencyPositiveFormat.UseRegional;

        internal override string FormatLetter => "C";

        internal override NumberFormatInfo MakeFormat(bool forEdit)
        {
            var nfi = BaseFormat();
            if (!string.IsNullOrEmpty(DecimalSeparator)) nfi.CurrencyDecimalSeparator = DecimalSeparator;
            if (CurrencySymbol != null) nfi.CurrencySymbol = CurrencySymbol;
            if (!ShowCurrencySymbol || forEdit) nfi.CurrencySymbol = string.Empty;
            if (!ShowSeparator || forEdit) NoGrouping(nfi);
            if (NegativeFormat != CurrencyNegativeFormat.UseRegional) nfi.CurrencyNegativePattern = (int)NegativeFormat;
            if (PositiveFormat != CurrencyPositiveFormat.UseRegional) nfi.CurrencyPositivePattern = (int)PositiveFormat;
            if (forEdit) { nfi.CurrencyNegativePattern = 1; nfi.CurrencyPositivePattern = 0; }
            return nfi;
        }

        internal override object Stored(double d) => (decimal)d;
    }

    /// <summary>A percent cell: the value 0.25 shows as 25%.</summary>
    [Serializable]
    public class PercentCellType : NumberBaseCellType
    {
        public PercentCellType()
        {
        }

        protected PercentCellType(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public PercentCellType(PercentCellType other) : base(other)
        {
            NegativeFormat = other.NegativeFormat;
            PositiveFormat = other.PositiveFormat;
        }

        public PercentNegativeFormat NegativeFormat { get; set; } = PercentNegativeFormat.UseRegional;
        public PercentPositiveFormat PositiveFormat { get; set; } = PercentPositiveFormat.UseRegional;

        internal override string FormatLetter => "P";

        internal override NumberFormatInfo MakeFormat(bool forEdit)
        {
            var nfi = BaseFormat();
            if (!ShowSeparator || forEdit) NoGrouping(nfi);
            if (NegativeFormat != PercentNegativeFormat.UseRegional) nfi.PercentNegativePattern = (int)NegativeFormat;
            if (PositiveFormat != PercentPositiveFormat.UseRegional) nfi.PercentPositivePattern = (int)PositiveFormat;
            return nfi;
        }
    }
}
