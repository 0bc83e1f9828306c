using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace TalviNix.BL.Brink;

/// <summary>
/// The helpers of IBStatics (numbers in the user's culture unless stated otherwise; dates stored
/// as yyyy-MM-dd HH:mm:ss) and the characters used when composing texts.
/// </summary>
public class BStatics : IBStatics
{
    public const string c_Spatie = " ";
    public const string c_FSlash = "/";
    public const string c_LBRacket = "(";
    public const string c_RBRacket = ")";
    public const string c_DQuote = "\"";

    /// <summary>The check mark shown for a yes in a table.</summary>
    public static string VinkTeken => "\u2713";

    private const double c_Epsilon = 0.0000001;
    private const string c_SqlDatumFormaat = "yyyy-MM-dd HH:mm:ss";
    private static readonly CultureInfo s_NL = CultureInfo.GetCultureInfo("nl-NL");

    /// <summary>Substring that does not throw: start and length are clipped to the text.</summary>
    public static string SubstringSafe(string? tekst, int start, int lengte)
    {
        if (string.IsNullOrEmpty(tekst) || start >= tekst!.Length || lengte <= 0) return string.Empty;
        if (start < 0) start = 0;
        return tekst.Substring(start, Math.Min(lengte, tekst.Length - start));
    }

    public string GeefHuidigeTijd() => DateTime.Now.ToString(c_SqlDatumFormaat, CultureInfo.InvariantCulture);

    public DateTime SQLStr2Dtm(string tekst)
    {
        if (DateTime.TryParseExact(tekst ?? string.Empty, c_SqlDatumFormaat, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d)) return d;
        if (DateTime.TryParseExact(tekst ?? string.Empty, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
        return DateTime.TryParse(tekst, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : DateTime.MinValue;
    }

    public string SQLDtm2Str(DateTime? datum) => datum?.ToString(c_SqlDatumFormaat, CultureInfo.InvariantCulture) ?? string.Empty;

    public string GeefDatumToonbaar(string datum)
    {
        DateTime d = SQLStr2Dtm(datum);
        return d == DateTime.MinValue ? datum ?? string.Empty : d.ToString("d", CultureInfo.CurrentCulture);
    }

    public string Dbl2Str(double waarde) => waarde.ToString(CultureInfo.CurrentCulture);

    /// <summary>
    /// A number as text: with drijvendeKomma as many decimals as needed (at most aantalDecimalen),
    /// else exactly aantalDecimalen; optionally with thousands separators.
    /// </summary>
    public string Dbl2Str(double waarde, bool drijvendeKomma, int aantalDecimalen, bool duizendtallenScheiden)
    {
        aantalDecimalen = Math.Max(0, aantalDecimalen);
        string geheel = duizendtallenScheiden ? "#,0" : "0";
        string dec = aantalDecimalen == 0 ? string.Empty : "." + new string(drijvendeKomma ? '#' : '0', aantalDecimalen);
        return waarde.ToString(geheel + dec, CultureInfo.CurrentCulture);
    }

    public string Dbl2Str_NL(double waarde) => waarde.ToString(s_NL);

    public string Dbl2GetalStr(double waarde) => waarde.ToString("#,0.##", CultureInfo.CurrentCulture);

    public string Dbl2GetalStr(double waarde, int aantalDecimalen) => waarde.ToString("N" + Math.Max(0, aantalDecimalen), CultureInfo.CurrentCulture);

    public string Dbl2GetalStr(double waarde, NumberFormatInfo formaat) => waarde.ToString("N", formaat);

    /// <summary>A number as the database writes it (invariant, point as decimal separator).</summary>
    public string DbGetalDouble2Str(double waarde) => waarde.ToString(CultureInfo.InvariantCulture);

    public string Dbl2BedragStr(double waarde, string valutaTeken) => Bdr2Str(waarde, valutaTeken, 2, 2, 9, true);

    public string Dbl2BedragStr(double waarde, System.Globalization.NumberFormatInfo formatInfo) => waarde.ToString("C2", formatInfo);

    public string Dbl2BedragStrEnRondaf(double waarde, string valutaTeken) => Dbl2BedragStrEnRondaf(waarde, valutaTeken, 2);

    public string Dbl2BedragStrEnRondaf(double waarde, string valutaTeken, int aantalDecimalen) =>
        Bdr2Str(Math.Round(waarde, Math.Max(0, aantalDecimalen), MidpointRounding.AwayFromZero), valutaTeken, aantalDecimalen, 2, 9, true);

    /// <summary>An amount with currency sign, after the .NET currency patterns (posPatroon, negPatroon).</summary>
    public string Bdr2Str(double waarde, string valutaTeken, int aantalDecimalen, int posPatroon, int negPatroon, bool duizendtallenScheiden)
    {
        var nfi = (NumberFormatInfo)CultureInfo.CurrentCulture.NumberFormat.Clone();
        nfi.CurrencySymbol = valutaTeken ?? string.Empty;
        nfi.CurrencyDecimalDigits = Math.Max(0, aantalDecimalen);
        if (posPatroon >= 0 && posPatroon <= 3) nfi.CurrencyPositivePattern = posPatroon;
        if (negPatroon >= 0 && negPatroon <= 15) nfi.CurrencyNegativePattern = negPatroon;
        if (!duizendtallenScheiden) nfi.CurrencyGroupSeparator = string.Empty;
        return waarde.ToString("C", nfi);
    }

    /// <summary>A number from text in the user's culture (or invariant); NaN when it is none.</summary>
    public double StrGetal2Dbl(string tekst) =>
        double.TryParse(tekst, NumberStyles.Any, CultureInfo.CurrentCulture, out double d) ? d
        : double.TryParse(tekst, NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? d : double.NaN;

    public bool Str2Dbl_NL(string tekst, out double waarde) => double.TryParse(tekst, NumberStyles.Any, s_NL, out waarde);

    /// <summary>A number from a file field (point as decimal separator).</summary>
    public double DbfGetalStr2Double(string tekst, out bool ok)
    {
        ok = double.TryParse((tekst ?? string.Empty).Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out double d);
        return ok ? d : 0.0;
    }

    public string DecScheidingsteken() => CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

    public bool IsNul(double waarde) => Math.Abs(waarde) < c_Epsilon;

    public bool IsGelijk(double waarde1, double waarde2) => Math.Abs(waarde1 - waarde2) < c_Epsilon;

    public int AantalCijfers(int getal) => Math.Abs((long)getal).ToString(CultureInfo.InvariantCulture).Length;

    /// <summary>Puts two bounds in ascending order.</summary>
    public void Ordenen(ref int van, ref int tot)
    {
        if (van > tot) (van, tot) = (tot, van);
    }

    public string Space(int aantal) => new(' ', Math.Max(0, aantal));

    public string InitCap(string tekst) =>
        string.IsNullOrEmpty(tekst) ? tekst ?? string.Empty : char.ToUpper(tekst[0], CultureInfo.CurrentCulture) + tekst.Substring(1).ToLower(CultureInfo.CurrentCulture);

    public bool AlleenWhiteSpace(string tekst) => string.IsNullOrWhiteSpace(tekst);

    /// <summary>"1 regel", "3 regels" or, for 0, the text for none.</summary>
    public string EnkelvoudMeervoud(int aantal, string enkelvoud, string meervoud, string geen) =>
        aantal == 0 ? geen : aantal == 1 ? $"{aantal} {enkelvoud}" : $"{aantal} {meervoud}";

    public bool MapNaamOngeldig(string naam) => string.IsNullOrWhiteSpace(naam) || MapNaamOngeldigTeken(naam).Length > 0;

    /// <summary>The characters of the name that a folder name may not hold.</summary>
    public string MapNaamOngeldigTeken(string naam) =>
        new(string.Concat((naam ?? string.Empty).Where(c => Path.GetInvalidFileNameChars().Contains(c))).Distinct().ToArray());

    /// <summary>A colour as its red, green and blue parts (0-255).</summary>
    public struct RGB
    {
        public RGB(int red, int green, int blue)
        {
            Red = red;
            Green = green;
            Blue = blue;
        }

        public int Red { get; }

        public int Green { get; }

        public int Blue { get; }
    }

    public RGB HSLtoRGB(float hue, float saturation, float lightness)
    {
        if (saturation <= 0f)
        {
            int grijs = (int)Math.Round(lightness * 255f);
            return new RGB(grijs, grijs, grijs);
        }

        float q = lightness < 0.5f ? lightness * (1f + saturation) : lightness + saturation - lightness * saturation;
        float p = 2f * lightness - q;
        float h = (hue % 360f) / 360f;
        return new RGB(Kanaal(p, q, h + 1f / 3f), Kanaal(p, q, h), Kanaal(p, q, h - 1f / 3f));
    }

    private static int Kanaal(float p, float q, float t)
    {
        if (t < 0f) t += 1f;
        if (t > 1f) t -= 1f;
        float waarde = t < 1f / 6f ? p + (q - p) * 6f * t
            : t < 0.5f ? q
            : t < 2f / 3f ? p + (q - p) * (2f / 3f - t) * 6f
            : p;
        return Math.Max(0, Math.Min(255, (int)Math.Round(waarde * 255f)));
    }

    public BCoordinaat Point2Coor(System.Drawing.Point punt) => new BCoordinaat(punt.X, punt.Y);
}
