using System;
using System.Collections.Generic;
using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>
/// The RAW data of an estimate (specification, contract, registration). The fields are kept in
/// the estimate's general data under the names of the general data dialog's RAW fields (their
/// tags, which its estimate page leaves to the RAW page), so they are saved with it; the cover
/// page and tender form are the estimate's texts, read line by line for printing.
/// </summary>
public class BRawInfo
{
    private readonly IBegroting m_Begroting;

    public enum ERawGegeven
    {
        bestekNummer,
        bestekOmschrijving,
        cDatum,
        cInGedaanTe,
        cNaam,
        cNaam1,
        cNaam2,
        cNaam3,
        cNaam4,
        codeLicentieHouder,
        contractDatum,
        contractDatumGewijzigd,
        contractVorm,
        ingedientOp,
        ingedientTe,
        ingeschrevenAdres,
        ingeschrevenPlaats,
        ingeschrevenTe,
        ingeschreventeHandenVan,
        jaarVersie,
        ovkNummer,
        registratieDatumMut,
        registratieNummer,
        releaseVersie
    }

    public enum ETekstType
    {
        Voorblad,
        Inschrijfbiljet
    }

    /// <summary>Kind of a surcharge line in the RAW tail, from its code.</summary>
    public enum EType
    {
        None,
        Opslag,
        Risico,
        Staart
    }

    public BRawInfo(IBegroting begroting)
    {
        m_Begroting = begroting;
    }

    /// <summary>
    /// The general datum of each field: the dialog stores the place, the date and the tenderers as
    /// ingedientTe, ingedientOp and ingeschrevenTe ... ingeschrevenAdres, and shows them as
    /// cInGedaanTe, cDatum and cNaam1 ... cNaam4.
    /// </summary>
    private static readonly Dictionary<ERawGegeven, string> s_Namen = new()
    {
        [ERawGegeven.bestekNummer] = "BESTEKSNUMMER",
        [ERawGegeven.bestekOmschrijving] = "BESTEKOMSCHRIJVING",
        [ERawGegeven.ingedientTe] = "RAWGEDAANTE",
        [ERawGegeven.cInGedaanTe] = "RAWGEDAANTE",
        [ERawGegeven.ingedientOp] = "RAWGEDAANDATUM",
        [ERawGegeven.cDatum] = "RAWGEDAANDATUM",
        [ERawGegeven.ingeschrevenTe] = "RAWINSCHRIJVER1",
        [ERawGegeven.cNaam1] = "RAWINSCHRIJVER1",
        [ERawGegeven.ingeschreventeHandenVan] = "RAWINSCHRIJVER2",
        [ERawGegeven.cNaam2] = "RAWINSCHRIJVER2",
        [ERawGegeven.ingeschrevenPlaats] = "RAWINSCHRIJVER3",
        [ERawGegeven.cNaam3] = "RAWINSCHRIJVER3",
        [ERawGegeven.ingeschrevenAdres] = "RAWINSCHRIJVER4",
        [ERawGegeven.cNaam4] = "RAWINSCHRIJVER4",
        [ERawGegeven.contractVorm] = "CONTRACTVORM",
        [ERawGegeven.contractDatum] = "CONTRACTDATUM",
        [ERawGegeven.contractDatumGewijzigd] = "CONTRACTDATUMGEW",
        [ERawGegeven.registratieNummer] = "REGISTRATIENUMMER",
        [ERawGegeven.registratieDatumMut] = "REGISTRATIEDATUM",
        [ERawGegeven.codeLicentieHouder] = "CODELICENTIEHOUDER",
        [ERawGegeven.ovkNummer] = "OVKNUMMER",
        [ERawGegeven.jaarVersie] = "JAARVERSIE",
        [ERawGegeven.releaseVersie] = "RELEASEVERSIE"
    };

    private static string GeefNaam(ERawGegeven gegeven) => s_Namen.TryGetValue(gegeven, out var naam) ? naam : "RAW_" + gegeven;

    public string RawStringGegeven(ERawGegeven gegeven) =>
        m_Begroting._Bgv.GeefBegrotingsGegeven(GeefNaam(gegeven))?._Wde ?? string.Empty;

    public void ZetRawStringGegeven(ERawGegeven gegeven, string waarde)
    {
        var g = m_Begroting._Bgv.MaakBegrotingsGegeven(GeefNaam(gegeven), EGgvTpe.Tekst, gegeven.ToString());
        g._Wde = waarde ?? string.Empty;
    }

    public string _BestekNummer => RawStringGegeven(ERawGegeven.bestekNummer);

    public string _BestekOmschrijving => RawStringGegeven(ERawGegeven.bestekOmschrijving);

    public string _CodeLicentieHouder => RawStringGegeven(ERawGegeven.codeLicentieHouder);

    public string _ContractDatum => RawStringGegeven(ERawGegeven.contractDatum);

    public string _ContractDatumGew => RawStringGegeven(ERawGegeven.contractDatumGewijzigd);

    public string _Contractvorm => RawStringGegeven(ERawGegeven.contractVorm);

    public string _Jaarversie => RawStringGegeven(ERawGegeven.jaarVersie);

    public string _OvkNummer => RawStringGegeven(ERawGegeven.ovkNummer);

    public string _RegistratieDatum => RawStringGegeven(ERawGegeven.registratieDatumMut);

    public string _RegistratieNummer => RawStringGegeven(ERawGegeven.registratieNummer);

    public string _Releaseversie => RawStringGegeven(ERawGegeven.releaseVersie);

    /// <summary>A RAW estimate has a specification number.</summary>
    public bool _RawBegroting => m_Begroting._Tpe == EBgrTpe.Raw || _BestekNummer.Length > 0;

    private int GeefGetal(string naam) =>
        int.TryParse(m_Begroting._Bgv.GeefBegrotingsGegeven("RAW_" + naam)?._Wde, out int i) ? i : 0;

    public int _RawPercentage => GeefGetal("RawPercentage");

    public int _RawBijdrageMax => GeefGetal("RawBijdrageMax");

    public int _FcoPercentage => GeefGetal("FcoPercentage");

    public int _FcoBijdrageMax => GeefGetal("FcoBijdrageMax");

    public int _VsiPercentage => GeefGetal("VsiPercentage");

    public int _VsiBijdrageMax => GeefGetal("VsiBijdrageMax");

    public double _RawSubtotaal { get; set; }

    public double _RawAltSubtotaal { get; set; }

    /// <summary>A framework agreement (raamovereenkomst) is a contract form of RAW.</summary>
    public bool RawIsRaamovereenkomst() => _Contractvorm.IndexOf("raam", StringComparison.OrdinalIgnoreCase) >= 0;

    public BBedrag GeefRawSubtotaal(BValutaDeco basisValuta, IList<BValutaDeco> valutaVzl) => new(basisValuta?._VltId ?? 0, _RawSubtotaal);

    public BBedrag GeefRawAltSubtotaal(BValutaDeco basisValuta, IList<BValutaDeco> valutaVzl) => new(basisValuta?._VltId ?? 0, _RawAltSubtotaal);

    /// <summary>True when a collection post with a gross percentage is in the RAW tail of the estimate.</summary>
    public bool HeeftBrutoVzpInRawStaart(IBegroting begroting, BContext? context)
    {
        foreach (var vzp in begroting._REl._Vzp._Vzl)
            if (!vzp._Nto && begroting._Gezant.VerzamelpostHeeftBruto(vzp._Id)) return true;
        return false;
    }

    /// <summary>
    /// Checks that an estimate can be used as RAW estimate: it is of type RAW and has a
    /// specification number; the location is where it is stored (for the message).
    /// </summary>
    public static bool ValideerRaw(IBegroting begroting, string locatie)
    {
        bool geldig = begroting != null && begroting._Tpe == EBgrTpe.Raw && begroting._RawInfo._BestekNummer.Trim().Length > 0;
        if (!geldig && begroting != null) begroting._Gezant.LogboekMelding($"{locatie}: geen geldige RAW-begroting");
        return geldig;
    }

    /// <summary>RAW surcharge codes: O (opslag), R (risico), S (staart); anything else is none.</summary>
    public static EType GeefRawOpslagType(string cclCde) => (cclCde ?? string.Empty).Trim().ToUpperInvariant() switch
    {
        var c when c.StartsWith("O") => EType.Opslag,
        var c when c.StartsWith("R") => EType.Risico,
        var c when c.StartsWith("S") => EType.Staart,
        _ => EType.None
    };

    #region teksten

    /// <summary>Line where VolgendeDocumentTekstRegel reads next.</summary>
    public int _Offset { get; set; }

    private string[] GeefRegels(ETekstType tekstType)
    {
        string tekst = tekstType == ETekstType.Voorblad ? m_Begroting._RawVoorblad : m_Begroting._RawInschrijfBiljet;
        return (tekst ?? string.Empty).Replace("\r\n", "\n").Split('\n');
    }

    public int GeefAantalDocumentTekstRegels(ETekstType tekstType)
    {
        var regels = GeefRegels(tekstType);
        return regels.Length == 1 && regels[0].Length == 0 ? 0 : regels.Length;
    }

    /// <summary>The line at _Offset (null after the last line); _Offset moves on.</summary>
    public string? VolgendeDocumentTekstRegel(ETekstType tekstType)
    {
        var regels = GeefRegels(tekstType);
        if (_Offset < 0 || _Offset >= GeefAantalDocumentTekstRegels(tekstType)) return null;
        return regels[_Offset++];
    }

    #endregion
}
