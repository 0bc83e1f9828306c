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
}
