/*
 * Holds an amount with its currency id and renders it as text: either as a number with the
 * currency sign, or rounded and written out in Dutch words with the currency name. GetalInLetters
 * builds the words recursively from tables of the numbers below twenty and of the tens.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>
/// An amount in one of the estimate's currencies (Valuta is the currency id, BValutaDeco._VltId).
/// </summary>
public class BBedrag
{
    public BBedrag()
    {
    }

    public BBedrag(int valuta)
    {
        Valuta = valuta;
    }

    public BBedrag(int valuta, double waarde)
    {
        Valuta = valuta;
        Waarde = waarde;
    }

    public BBedrag(BBedrag bron)
    {
        Valuta = bron.Valuta;
        Waarde = bron.Waarde;
    }

    public int Valuta { get; set; }

    public double Waarde { get; set; }

    /// <summary>
    /// The amount as text with the sign of the given currency, e.g. "€ 1.234,50".
    /// </summary>
    public string AlsText(BValutaDeco valuta)
    {
        // A null currency or an empty sign gives the bare number.
        string teken = valuta?._Teken ?? string.Empty;
        // The format is always Dutch, whatever the current culture: 1234.5 gives "1.234,50".
        string getal = Waarde.ToString("N2", CultureInfo.GetCultureInfo("nl-NL"));
        return teken.Length > 0 ? teken + " " + getal : getal;
    }

    /// <summary>
    /// The amount rounded to the given number of decimals and written out in Dutch words, with the
    /// currency's description, e.g. "twaalfhonderdvijftig euro en vijftig cent".
    /// </summary>
    public string GeefAfgerondeBedragInLetters(int decimalen, IList<BValutaDeco> valutaVzl)
    {
        // Rounds away from zero: 2.125 at two decimals gives 2.13.
        double afgerond = System.Math.Round(Waarde, decimalen, System.MidpointRounding.AwayFromZero);
        // The currency is looked up by id; without a match, no currency name is added.
        BValutaDeco valuta = valutaVzl?.FirstOrDefault(v => v._VltId == Valuta);
        string naam = valuta?._Omschrijving ?? string.Empty;
        bool negatief = afgerond < 0;
        // The sign is split off, so the words are built from a positive number and "min" is put in
        // front at the end.
        afgerond = System.Math.Abs(afgerond);
        long heel = (long)System.Math.Floor(afgerond);
        // E.g. 1250.5 gives heel 1250 and centen 50, so with the description "Euro" the text reads
        // "twaalfhonderdvijftig euro en vijftig cent"; zero cents adds no cent part.
        long centen = (long)System.Math.Round((afgerond - heel) * 100);
        string tekst = GetalInLetters(heel);
        if (naam.Length > 0) tekst += " " + naam.ToLowerInvariant();
        if (centen != 0) tekst += " en " + GetalInLetters(centen) + " cent";
        return negatief ? "min " + tekst : tekst;
    }

    private static readonly string[] s_Eenheden =
        { "nul", "een", "twee", "drie", "vier", "vijf", "zes", "zeven", "acht", "negen", "tien",
          "elf", "twaalf", "dertien", "veertien", "vijftien", "zestien", "zeventien", "achttien", "negentien" };

    private static readonly string[] s_Tientallen =
        { "", "", "twintig", "dertig", "veertig", "vijftig", "zestig", "zeventig", "tachtig", "negentig" };

    /// <summary>Dutch words for a whole number, e.g. 21 "eenentwintig", 1250 "twaalfhonderdvijftig".</summary>
    public static string GetalInLetters(long getal)
    {
        // Only non-negative numbers are handled; GeefAfgerondeBedragInLetters passes the absolute
        // value.
        if (getal < 20) return s_Eenheden[getal];
        if (getal < 100)
        {
            long e = getal % 10;
            string t = s_Tientallen[getal / 10];
            if (e == 0) return t;
            // Two and three take "ën": 22 gives "tweeëntwintig", 21 gives "eenentwintig".
            string en = (e == 2 || e == 3) ? "ën" : "en";
            return s_Eenheden[e] + en + t;
        }
        // Numbers from 1100 to 9999 with a non-zero hundreds digit are said in hundreds. E.g. 1250
        // gives h 12 and rest 50, "twaalfhonderdvijftig", while 1050 and 2000 go on to the
        // thousands branch: "duizend vijftig" and "tweeduizend".
        if (getal < 1000 || (getal < 10000 && getal % 1000 >= 100 && getal / 100 % 10 != 0))
        {
            long h = getal / 100;
            long rest = getal % 100;
            // A single hundred or thousand drops "een": 100 is "honderd", 1000 is "duizend".
            string hs = (h == 1 ? string.Empty : GetalInLetters(h)) + "honderd";
            return rest == 0 ? hs : hs + GetalInLetters(rest);
        }
        if (getal < 1000000)
        {
            long d = getal / 1000;
            long rest = getal % 1000;
            string ds = (d == 1 ? string.Empty : GetalInLetters(d)) + "duizend";
            // Thousands are followed by a space before the rest, unlike hundreds.
            return rest == 0 ? ds : ds + " " + GetalInLetters(rest);
        }
        if (getal < 1000000000)
        {
            long m = getal / 1000000;
            long rest = getal % 1000000;
            string ms = GetalInLetters(m) + " miljoen";
            return rest == 0 ? ms : ms + " " + GetalInLetters(rest);
        }
        // The count of millions or milliards is itself written by recursion, e.g. 2000000 gives
        // "twee miljoen".
        long mrd = getal / 1000000000;
        long r = getal % 1000000000;
        string mrds = GetalInLetters(mrd) + " miljard";
        return r == 0 ? mrds : mrds + " " + GetalInLetters(r);
    }
}
