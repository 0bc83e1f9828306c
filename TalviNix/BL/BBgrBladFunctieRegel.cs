using System;
using System.Globalization;
using static TalviNix.BL.BBegrotingBladFunctie;

namespace TalviNix.BL;

/// <summary>
/// A line of the tail sheet as a row of its table, and the conversions for tail lines: cost kinds
/// as stored ("ARB", "MTA", ...), and the control characters of the line kinds as the tail
/// sheet's menu and buttons write them ('%' surcharge, '$' fixed amount, ...).
/// </summary>
public class BBgrBladFunctieRegel : BBgrBladRegel
{
    /// <summary>The control character of an estimate item's row.</summary>
    public const char c_RijSoortPost = '@';

    private static readonly string[] s_Kostensoorten = { "ARB", "MTA", "MTE", "ODA", "STR", "TOT" };

    // Line kind and its control character, in the order of the tail sheet's menu.
    private static readonly (EFunctieSoort soort, char teken, string naam)[] s_Soorten =
    {
        (EFunctieSoort.Top, '%', "Opslag"),
        (EFunctieSoort.Oop, '^', "Opslag over opslagen"),
        (EFunctieSoort.Vbd, '$', "Vast bedrag"),
        (EFunctieSoort.Vzp, 'A', "Verzamelpost"),
        (EFunctieSoort.Commentaar, '.', "Commentaar"),
        (EFunctieSoort.Ehp, '\\', "Eenheidsprijs"),
        (EFunctieSoort.TotaalLijn, '+', "Totaallijn"),
        (EFunctieSoort.SomCategorie, '/', "Sectietotaal"),
        (EFunctieSoort.TotaalCategorie, '*', "Totaal"),
        (EFunctieSoort.GrondslagBtwGeen, '0', "Grondslag zonder btw"),
        (EFunctieSoort.GrondslagBtwHoog, '2', "Grondslag btw hoog"),
        (EFunctieSoort.GrondslagBtwLaag, '1', "Grondslag btw laag"),
        (EFunctieSoort.TotaalBtw, '3', "Totaal inclusief btw"),
        (EFunctieSoort.OpslagBtwHoog, 'h', "Btw hoog"),
        (EFunctieSoort.OpslagBtwLaag, 'l', "Btw laag"),
        (EFunctieSoort.TopRaw, '&', "Opslag RAW"),
        (EFunctieSoort.MeetstaatResultaat, 'M', "Resultaat meetstaat"),
    };

    private readonly BBegrotingBladFunctie m_Functie;

    public BBgrBladFunctieRegel(int sectieId, BBegrotingBladFunctie functie) : base(sectieId)
    {
        m_Functie = functie;
    }

    public override EBbdRegelSoort _RegelSoort => EBbdRegelSoort.Functie;

    public override BBegrotingBladFunctie _Functie => m_Functie;

    public override char RijSoort() => GeefRijSoort(m_Functie._FunctieSoort);

    public override string GeefString(EBbdGegeven gegeven) => gegeven switch
    {
        EBbdGegeven.Omschrijving => m_Functie._Oms,
        EBbdGegeven.BbdRamingscode => m_Functie._CclCde,
        EBbdGegeven.Eenheid => m_Functie._Enh,
        EBbdGegeven.Verzamelpost => m_Functie is BBgrBldFieVzp vzp ? vzp._VzpId : string.Empty,
        _ => base.GeefString(gegeven)
    };

    public override double GeefDouble(EBbdGegeven gegeven, out bool geenWaarde)
    {
        geenWaarde = false;
        switch (gegeven)
        {
            case EBbdGegeven.RegelStatus:
                return (int)m_Functie._Regelstatus;
            case EBbdGegeven.BestekKoppeling:
                return m_Functie._MstKid == 0 ? 0 : m_Functie._MstKid > 0 ? 1 : 2;
            case EBbdGegeven.Hoeveelheid when m_Functie._FunctieSoort == EFunctieSoort.Ehp:
                return m_Functie._Hvh;
            case EBbdGegeven.Eenheidsprijs when m_Functie._FunctieSoort == EFunctieSoort.Ehp:
                geenWaarde = m_Functie._Hvh == 0;
                return geenWaarde ? 0.0 : _TotaalGeneraal / m_Functie._Hvh;
            case EBbdGegeven.UrenOpslag when m_Functie._KanUrenOpslag:
                return m_Functie._UrenOpslag;
            case EBbdGegeven.Uurloon when m_Functie._KanUrenOpslag:
                return m_Functie._Uurloon;
        }
        if (IsKostensoortKolom(gegeven, out EKst kst))
        {
            if (m_Functie._FunctieSoort is EFunctieSoort.Top or EFunctieSoort.Oop or EFunctieSoort.TopRaw or EFunctieSoort.Vbd)
                return m_Functie.GeefKst(kst, out _);
            geenWaarde = true;
            return 0.0;
        }
        return base.GeefDouble(gegeven, out geenWaarde);
    }

    #region conversions

    public static string KstAlsString(EKst kst) => (int)kst >= 0 && (int)kst < s_Kostensoorten.Length ? s_Kostensoorten[(int)kst] : string.Empty;

    public static bool IsValidKostensoort(string? kostensoort) =>
        Array.IndexOf(s_Kostensoorten, (kostensoort ?? string.Empty).Trim().ToUpperInvariant()) >= 0;

    public static EKst MaakEKst(string? kostensoort)
    {
        int i = Array.IndexOf(s_Kostensoorten, (kostensoort ?? string.Empty).Trim().ToUpperInvariant());
        return i < 0 ? EKst.Totaal : (EKst)i;
    }

    /// <summary>The control code written for a row kind character ('$' fixed amount, '*' total, ...).</summary>
    public static string GeefStuurcode(char rijSoort) => rijSoort == ' ' || rijSoort == '\0' ? string.Empty : rijSoort.ToString();

    /// <summary>The control character of a line kind.</summary>
    public static char GeefRijSoort(EFunctieSoort soort)
    {
        foreach (var s in s_Soorten)
            if (s.soort == soort) return s.teken;
        return ' ';
    }

    /// <summary>The line kind of a control character; false for an unknown character.</summary>
    public static bool GeefFunctieSoort(char rijSoort, out EFunctieSoort soort)
    {
        foreach (var s in s_Soorten)
            if (s.teken == rijSoort)
            {
                soort = s.soort;
                return true;
            }
        soort = EFunctieSoort.Commentaar;
        return false;
    }

    /// <summary>The row kind characters of the table (the lines, then the estimate item).</summary>
    public static char[] GeefRijSoorten()
    {
        var tekens = new char[s_Soorten.Length + 1];
        for (int i = 0; i < s_Soorten.Length; i++) tekens[i] = s_Soorten[i].teken;
        tekens[s_Soorten.Length] = c_RijSoortPost;
        return tekens;
    }

    public static string GeefRijSoortNaam(char rijSoort)
    {
        if (rijSoort == c_RijSoortPost) return "Begrotingspost";
        foreach (var s in s_Soorten)
            if (s.teken == rijSoort) return s.naam;
        return string.Empty;
    }

    /// <summary>
    /// A new, empty line of a kind (VAT lines take the estimate's VAT rates). A surcharge on RAW
    /// terms and a measurement result are not made this way (false).
    /// </summary>
    public static bool MaakFunctie(EFunctieSoort soort, IBegroting begroting, out BBegrotingBladFunctie functie)
    {
        functie = soort switch
        {
            EFunctieSoort.Top => new BBgrBldFieTop(new BDblKst()),
            EFunctieSoort.Oop => new BBgrBldFieOop(new BDblKst()),
            EFunctieSoort.Vbd => new BBgrBldFieVbd(new BBdrKst(begroting._VltId), string.Empty),
            EFunctieSoort.Vzp => new BBgrBldFieVzp(string.Empty),
            EFunctieSoort.Ehp => new BBgrBldFieEhp(0.0),
            EFunctieSoort.TotaalLijn => new BBgrBldFieTot(),
            EFunctieSoort.SomCategorie => new BBgrBldFieSct(),
            EFunctieSoort.TotaalCategorie => new BBgrBldFieTtl(),
            EFunctieSoort.GrondslagBtwGeen => new BBgrBldFieGrondslagBtwGeen(),
            EFunctieSoort.GrondslagBtwHoog => new BBgrBldFieGrondslagBtwHoog(),
            EFunctieSoort.GrondslagBtwLaag => new BBgrBldFieGrondslagBtwLaag(),
            EFunctieSoort.TotaalBtw => new BBgrBldFieTotaalBtw(),
            EFunctieSoort.OpslagBtwHoog => new BBgrBldFieOpslagBtwHoog(begroting._BtwHoog),
            EFunctieSoort.OpslagBtwLaag => new BBgrBldFieOpslagBtwLaag(begroting._BtwLaag),
            EFunctieSoort.Commentaar => new BBgrBldFieCmt(),
            _ => null!
        };
        return functie != null;
    }

    /// <summary>Parses a number written with the given format (empty is 0).</summary>
    internal static double LeesGetal(string tekst, NumberFormatInfo provider) =>
        double.TryParse((tekst ?? string.Empty).Trim(), NumberStyles.Any, provider, out double d) ? d : 0.0;

    #endregion
}
