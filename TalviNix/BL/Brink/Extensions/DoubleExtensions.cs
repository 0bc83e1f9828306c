using System.Globalization;
using Humanizer;

namespace TalviNix.BL.Brink.Extensions;

/// <summary>
/// Extensions on amounts.
/// </summary>
public static class DoubleExtensions
{
    private static readonly CultureInfo s_Nederlands = new("nl");

    /// <summary>
    /// An amount in euro written out in Dutch words ("unit price in words" on a printed estimate;
    /// only used with the euro): the whole euros, then the cents when there are any, e.g. 12,5 gives
    /// "twaalf euro en vijftig cent".
    /// </summary>
    public static string AsWord(this double bedrag)
    {
        long centen = (long)Math.Round(Math.Abs(bedrag) * 100.0, MidpointRounding.AwayFromZero);
        long euros = centen / 100;
        int rest = (int)(centen % 100);

        string tekst = euros.ToWords(s_Nederlands) + " euro";
        if (rest != 0)
        {
            tekst += " en " + rest.ToWords(s_Nederlands) + " cent";
        }

        return bedrag < 0 ? "min " + tekst : tekst;
    }
}
