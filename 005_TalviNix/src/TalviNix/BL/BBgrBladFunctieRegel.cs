using System;

namespace TalviNix.BL;

/// <summary>
/// Conversions for the lines of the tail sheet: cost kinds as stored ("ARB", "MTA", ...), and the
/// control codes of line kinds.
/// </summary>
public class BBgrBladFunctieRegel
{
    private static readonly string[] s_Kostensoorten = { "ARB", "MTA", "MTE", "ODA", "STR", "TOT" };

    public BBgrBladFunctieRegel(int sectieId, BBegrotingBladFunctie functie)
    {
        _SectieId = sectieId;
        _Functie = functie;
    }

    public int _SectieId { get; }

    public BBegrotingBladFunctie _Functie { get; }

    public static string KstAlsString(EKst kst) => (int)kst >= 0 && (int)kst < s_Kostensoorten.Length ? s_Kostensoorten[(int)kst] : string.Empty;

    public static bool IsValidKostensoort(string? kostensoort) =>
        Array.IndexOf(s_Kostensoorten, (kostensoort ?? string.Empty).Trim().ToUpperInvariant()) >= 0;

    public static EKst MaakEKst(string? kostensoort)
    {
        int i = Array.IndexOf(s_Kostensoorten, (kostensoort ?? string.Empty).Trim().ToUpperInvariant());
        return i < 0 ? EKst.Totaal : (EKst)i;
    }

    /// <summary>The control code shown for a row kind character ('$' total, '*' surcharge, ...).</summary>
    public static string GeefStuurcode(char rijSoort) => rijSoort == ' ' ? string.Empty : rijSoort.ToString();
}
