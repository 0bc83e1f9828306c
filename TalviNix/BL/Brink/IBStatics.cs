using System;
using System.Globalization;

namespace TalviNix.BL.Brink;

/// <summary>
/// Conversions and small helpers used everywhere: numbers and amounts to text and back, dates in
/// the stored formats, name checks.
/// </summary>
public interface IBStatics
{
    string GeefHuidigeTijd();

    DateTime SQLStr2Dtm(string tekst);

    string SQLDtm2Str(DateTime? datum);

    string GeefDatumToonbaar(string datum);

    string Dbl2Str(double waarde);

    string Dbl2Str(double waarde, bool drijvendeKomma, int aantalDecimalen, bool duizendtallenScheiden);

    string Dbl2Str_NL(double waarde);

    string Dbl2GetalStr(double waarde);

    string Dbl2GetalStr(double waarde, int aantalDecimalen);

    string Dbl2GetalStr(double waarde, NumberFormatInfo formaat);

    string DbGetalDouble2Str(double waarde);

    string Dbl2BedragStr(double waarde, string valutaTeken);

    /// <summary>An amount as currency in the given number format (its currency symbol and separators).</summary>
    string Dbl2BedragStr(double waarde, System.Globalization.NumberFormatInfo formatInfo);

    string Dbl2BedragStrEnRondaf(double waarde, string valutaTeken);

    string Dbl2BedragStrEnRondaf(double waarde, string valutaTeken, int aantalDecimalen);

    string Bdr2Str(double waarde, string valutaTeken, int aantalDecimalen, int posPatroon, int negPatroon, bool duizendtallenScheiden);

    double StrGetal2Dbl(string tekst);

    bool Str2Dbl_NL(string tekst, out double waarde);

    double DbfGetalStr2Double(string tekst, out bool ok);

    string DecScheidingsteken();

    bool IsNul(double waarde);

    bool IsGelijk(double waarde1, double waarde2);

    int AantalCijfers(int getal);

    void Ordenen(ref int van, ref int tot);

    string Space(int aantal);

    string InitCap(string tekst);

    bool AlleenWhiteSpace(string tekst);

    string EnkelvoudMeervoud(int aantal, string enkelvoud, string meervoud, string geen);

    bool MapNaamOngeldig(string naam);

    string MapNaamOngeldigTeken(string naam);

    /// <summary>The colour of a hue (0-360), saturation and lightness (0-1).</summary>
    BStatics.RGB HSLtoRGB(float hue, float saturation, float lightness);

    /// <summary>A point (of a panel in pixels) as a coordinate.</summary>
    BCoordinaat Point2Coor(System.Drawing.Point punt);
}
