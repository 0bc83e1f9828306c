using System.Globalization;

namespace TalviNix.BL.Brink.Extensions;

/// <summary>
/// Substring that does not throw: parts outside the text are left out.
/// </summary>
public static class StringExtensions
{
    public static string SubstringSafe(this string tekst, int start)
    {
        return SubstringSafe(tekst, start, int.MaxValue);
    }

    public static string SubstringSafe(this string tekst, int start, int lengte)
    {
        if (string.IsNullOrEmpty(tekst) || lengte <= 0 || start >= tekst.Length)
        {
            return string.Empty;
        }

        if (start < 0)
        {
            lengte += start;
            start = 0;
        }

        return lengte <= 0 ? string.Empty : tekst.Substring(start, (int)Math.Min((long)lengte, tekst.Length - start));
    }

    /// <summary>
    /// How often the text occurs in <paramref name="tekst"/> (without overlap).
    /// </summary>
    public static int Occurs(this string zoek, string tekst)
    {
        if (string.IsNullOrEmpty(zoek) || string.IsNullOrEmpty(tekst))
        {
            return 0;
        }

        int aantal = 0;
        for (int i = tekst.IndexOf(zoek, StringComparison.Ordinal); i >= 0; i = tekst.IndexOf(zoek, i + zoek.Length, StringComparison.Ordinal))
        {
            aantal++;
        }

        return aantal;
    }

    /// <summary>
    /// The number the text gives in the current culture; throws FormatException when it is none.
    /// </summary>
    public static double ToDouble(this string tekst)
    {
        return double.Parse(tekst, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture);
    }

    /// <summary>
    /// Whether the text is a number in the current culture, and which.
    /// </summary>
    public static bool TryToDouble(this string tekst, out double waarde)
    {
        return double.TryParse(tekst, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out waarde);
    }

    /// <summary>
    /// Whether the text is a whole number in the current culture, and which.
    /// </summary>
    public static bool TryToInt(this string tekst, out int waarde)
    {
        return int.TryParse(tekst, NumberStyles.Integer | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out waarde);
    }

    /// <summary>
    /// Whether the text is a number in the current culture, and which; a number followed by a
    /// percent sign gives its hundredth part, one followed by a per-mille sign its thousandth part.
    /// </summary>
    public static bool PercTryToDouble(this string tekst, out double waarde)
    {
        string getal = tekst?.Trim() ?? string.Empty;
        double deler = 1;
        if (getal.EndsWith("%", StringComparison.Ordinal))
        {
            deler = 100;
        }
        else if (getal.EndsWith("\u2030", StringComparison.Ordinal))
        {
            deler = 1000;
        }

        if (deler != 1)
        {
            getal = getal.Substring(0, getal.Length - 1).TrimEnd();
        }

        bool gelukt = getal.TryToDouble(out waarde);
        waarde /= deler;
        return gelukt;
    }

    /// <summary>
    /// The date (and time) the text gives in the current culture; throws FormatException when it is none.
    /// </summary>
    public static DateTime ToDateTime(this string tekst)
    {
        return DateTime.Parse(tekst, CultureInfo.CurrentCulture);
    }
}
