/*
 * Describes each column of an estimate line through static tables keyed by EGegeven: a display
 * name, whether it is calculated, whether it grows with the line's multiplicity, whether it
 * belongs to the resource, and how its value is held. The lookup methods take a column number as
 * int, cast it to EGegeven and answer from these tables. BBegrotingTabel relies on this, because
 * its column number is the EGegeven value itself. It takes column names, data types and
 * editability from here, adding only its read-only check and the {VLT} substitution.
 */
using System.Collections.Generic;
using TalviNix.Interfaces;

namespace TalviNix.BL;

/// <summary>
/// What is known of each datum (column) of an estimate line: its name, whether it is entered or
/// calculated, and whether it is multiplied through by the multiplicity of the line.
/// </summary>
public abstract partial class BBegrotingsRegel
{
    // Column numbers used by the print filter.
    public const int c_idNaam1 = (int)EGegeven.CclCde;
    /// <summary>
    /// Each of these constants is the integer value of an EGegeven member, so it always equals the
    /// column number BBegrotingTabel uses for that datum, whatever value the enum gives it.
    /// </summary>
    public const int c_idNaam2 = (int)EGegeven.Omschrijving;
    public const int c_idUur = (int)EGegeven.Uren;
    public const int c_idXtoK01 = (int)EGegeven.NettoArbeid;
    public const int c_idXtoK02 = (int)EGegeven.NettoMateriaal;
    public const int c_idXtoK03 = (int)EGegeven.NettoMaterieel;
    public const int c_idXtoK04 = (int)EGegeven.NettoOnderaanneming;
    public const int c_idXtoK06 = (int)EGegeven.NettoTotaal;
    public const int c_idXtoK11 = (int)EGegeven.BrutoArbeid;
    public const int c_idXtoK12 = (int)EGegeven.BrutoMateriaal;
    public const int c_idXtoK13 = (int)EGegeven.BrutoMaterieel;
    public const int c_idXtoK14 = (int)EGegeven.BrutoOnderaanneming;
    public const int c_idXtoK16 = (int)EGegeven.BrutoTotaal;
    public const int c_idTotaal = (int)EGegeven.BgrTot;
    public const int c_idTotHvh = (int)EGegeven.TotaalHoeveelheid;
    public const int c_idTotKst = (int)EGegeven.Hoeveelheid;
    public const int c_idBasKst = (int)EGegeven.BrutoHoeveelheid;
    public const int c_idTolerantie = (int)EGegeven.Tolerantie;
    public const int c_idKstSom = (int)EGegeven.KostenSom;
    public const int c_idRijFilter = (int)EGegeven.RijFilter;
    public const int c_idRegelstatus = (int)EGegeven.AfdrukStatus;

    // Code columns that are no element code (they are not offered as merge code).
    public const int ID0_Omschrijving1 = 1;
    /// <summary>
    /// These are literal numbers, not taken from EGegeven, so nothing here ties them to the enum's
    /// values; only the listed numbers are covered, and the gaps between them (2 to 5, 8 to 12 and
    /// so on) are not.
    /// </summary>
    public const int ID0_Dimensie1 = 6;
    public const int ID0_Jaar = 7;
    public const int ID0_Grootboekrekening = 13;
    public const int ID0_Objecten = 17;
    public const int ID0_Eenheid = 44;
    public const int ID_RegeleenheidCode = 47;
    public const int ID0_Kostengroep = 53;
    public const int ID1_Magazijntypecode = 60;
    public const int ID1_Meetstaat2 = 61;
    public const int ID1_TransactieCode = 62;
    public const int ID1_Meetstaat1 = 63;
    public const int ID1_Meetstaat3 = 67;
    public const int ID0_Materieelcategorie = 68;
    public const int ID0_Meetstaat1 = 69;
    public const int ID0_Meetstaat2 = 70;
    public const int ID0_Meetstaat3 = 71;
    public const int ID1_Winstbepaling = 81;
    public const int ID1_Productgroep = 83;
    public const int ID1_Artikel = 86;
    public const int ID1_Projectnummer = 88;
    public const int ID1_Kenmerk = 89;

    /// <summary>
    /// Not every EGegeven has an entry here: GeefKolomNaam falls back to the enum member's name for
    /// the rest. BBegrotingTabel.KolomIndex finds a column by comparing these names
    /// case-insensitively, so two columns given the same text here would make the later one
    /// unreachable by name.
    /// </summary>
    private static readonly Dictionary<EGegeven, string> s_KolomNamen = new()
    {
        [EGegeven.CclCde] = "Code",
        [EGegeven.Omschrijving] = "Omschrijving",
        [EGegeven.Stuurcode] = "Stuurcode",
        [EGegeven.AltCde] = "Alternatieve code",
        [EGegeven.BSTCde] = "Bestekcode",
        [EGegeven.EAPCde] = "EAP-code",
        [EGegeven.BwcArb] = "Bewakingscode arbeid",
        [EGegeven.BwcMta] = "Bewakingscode materiaal",
        [EGegeven.BwcMte] = "Bewakingscode materieel",
        [EGegeven.BwcOda] = "Bewakingscode onderaanneming",
        [EGegeven.PlnCde] = "Plancode",
        [EGegeven.LocCde] = "Locatiecode",
        [EGegeven.OndCde] = "Onderhoudscode",
        [EGegeven.EanCde] = "EAN-code",
        [EGegeven.Hoeveelheid] = "Hoeveelheid",
        [EGegeven.BrutoHoeveelheid] = "Bruto hoeveelheid",
        [EGegeven.Multipliciteit] = "Multipliciteit",
        [EGegeven.FactorHoeveelheid] = "Factor hoeveelheid",
        [EGegeven.Eenheid] = "Eenheid",
        [EGegeven.Uren] = "Uren",
        [EGegeven.Uurnorm] = "Uurnorm",
        [EGegeven.Uurloon_Code] = "Uurlooncode",
        [EGegeven.Uurloon_Bedrag] = "Uurloon",
        [EGegeven.Uurnormtype] = "Uurnormtype",
        [EGegeven.Tijdsduur] = "Tijdsduur",
        [EGegeven.Eenheidsprijs] = "Eenheidsprijs",
        [EGegeven.Prijs] = "Prijs",
        [EGegeven.Faktor] = "Factor",
        [EGegeven.Valuta] = "Valuta",
        [EGegeven.NettoArbeid] = "Netto arbeid",
        [EGegeven.NettoMateriaal] = "Netto materiaal",
        [EGegeven.NettoMaterieel] = "Netto materieel",
        [EGegeven.NettoOnderaanneming] = "Netto onderaanneming",
        [EGegeven.NettoStaart] = "Netto staart",
        [EGegeven.NettoTotaal] = "Netto totaal",
        [EGegeven.BrutoArbeid] = "Bruto arbeid",
        [EGegeven.BrutoMateriaal] = "Bruto materiaal",
        [EGegeven.BrutoMaterieel] = "Bruto materieel",
        [EGegeven.BrutoOnderaanneming] = "Bruto onderaanneming",
        [EGegeven.BrutoStaart] = "Bruto staart",
        [EGegeven.BrutoTotaal] = "Bruto totaal",
        [EGegeven.Actief] = "Niet actief",
        [EGegeven.AfdrukStatus] = "Afdrukstatus",
        [EGegeven.Middel] = "Middel",
        [EGegeven.LangeTekst] = "Lange tekst",
        [EGegeven.ProductieFactor] = "Productiefactor",
        [EGegeven.Postaard] = "Postaard",
        [EGegeven.OfferteNaam] = "Offerte",
        [EGegeven.Letterschrift] = "Eenheidsprijs in letterschrift",
    };

    /// <summary>Data that are calculated and cannot be entered.</summary>
    private static readonly HashSet<EGegeven> s_Berekend = new()
    {
        EGegeven.Uren, EGegeven.TotaalHoeveelheid, EGegeven.BrutoHoeveelheid,
        EGegeven.NettoArbeid, EGegeven.NettoMateriaal, EGegeven.NettoMaterieel, EGegeven.NettoOnderaanneming,
        EGegeven.NettoStaart, EGegeven.NettoTotaal, EGegeven.BrutoArbeid, EGegeven.BrutoMateriaal,
        EGegeven.BrutoMaterieel, EGegeven.BrutoOnderaanneming, EGegeven.BrutoStaart, EGegeven.BrutoTotaal,
        EGegeven.Uurloon_Bedrag, EGegeven.RegelId, EGegeven.Regelstatus_omschrijving, EGegeven.KostenSom,
        EGegeven.Letterschrift,
    };

    /// <summary>Data that grow with the multiplicity of a line (quantities, hours and amounts).</summary>
    private static readonly HashSet<EGegeven> s_Doorvermenigvuldigen = new()
    {
        EGegeven.Hoeveelheid, EGegeven.BrutoHoeveelheid, EGegeven.TotaalHoeveelheid, EGegeven.Uren,
        EGegeven.NettoArbeid, EGegeven.NettoMateriaal, EGegeven.NettoMaterieel, EGegeven.NettoOnderaanneming,
        EGegeven.NettoStaart, EGegeven.NettoTotaal, EGegeven.BrutoArbeid, EGegeven.BrutoMateriaal,
        EGegeven.BrutoMaterieel, EGegeven.BrutoOnderaanneming, EGegeven.BrutoStaart, EGegeven.BrutoTotaal,
    };

    /// <summary>Data that belong to the resource (BMiddel) of a cost item.</summary>
    private static readonly HashSet<EGegeven> s_MiddelGegevens = new()
    {
        EGegeven.Middel, EGegeven.Eenheid, EGegeven.Uurnorm, EGegeven.Uurloon_Code, EGegeven.Uurnormtype,
        EGegeven.Prijs, EGegeven.Faktor, EGegeven.Valuta, EGegeven.EanCde, EGegeven.Url,
    };

    /// <summary>Data held as text (codes, names, descriptions); Memo for the long text.</summary>
    private static readonly HashSet<EGegeven> s_Tekst = new()
    {
        EGegeven.CclCde, EGegeven.Omschrijving, EGegeven.AltCde, EGegeven.BSTCde, EGegeven.EAPCde,
        EGegeven.BwcArb, EGegeven.BwcMta, EGegeven.BwcMte, EGegeven.BwcOda, EGegeven.PlnCde, EGegeven.LocCde,
        EGegeven.OndCde, EGegeven.NevenOhdCde, EGegeven.EanCde, EGegeven.Eenheid, EGegeven.Uurloon_Code,
        EGegeven.Valuta, EGegeven.Regelstatus_omschrijving, EGegeven.Taaktype, EGegeven.Url, EGegeven.Calcreferentie,
        EGegeven.Middel, EGegeven.Postaard, EGegeven.Scenario, EGegeven.OfferteNaam, EGegeven.Positie, EGegeven.TEC,
        EGegeven.Dimensie, EGegeven.Advertentie, EGegeven.FASEDOELSTELLING_OND, EGegeven.OVGCommissie,
        EGegeven.Hoofdbewerking, EGegeven.GroepMateriaal, EGegeven.GroepMaterieel, EGegeven.GroepOnderaannemen,
        EGegeven.SoortWerk, EGegeven.ArbeidOmschrijving, EGegeven.MateriaalOmschrijving, EGegeven.MaterieelOmschrijving,
        EGegeven.OnderaanNotitie, EGegeven.Leverancier, EGegeven.LeverancierCode, EGegeven.LeverancierGLN,
        EGegeven.LeverancierArtikelcode, EGegeven.KortingsGroep, EGegeven.ProductStatus, EGegeven.ExternId,
        EGegeven.ELEMENT_MEETEENHEID, EGegeven.Berekenstring, EGegeven.artCode, EGegeven.artCodeAl, EGegeven.artCodeAl1,
        EGegeven.artCodeEenheid, EGegeven.artCodeGrootheid, EGegeven.artCodeOmschrijving, EGegeven.artCodeOpmerking,
        EGegeven.Letterschrift,
    };

    /// <summary>Data held as whole number (kinds, states, ids).</summary>
    private static readonly HashSet<EGegeven> s_Geheel = new()
    {
        EGegeven.Actief, EGegeven.AfdrukStatus, EGegeven.Meetstaatkoppeling, EGegeven.Uurnormtype, EGegeven.RegelId, EGegeven.MatrixId,
        EGegeven.Beschikbaarheidsstatus, EGegeven.GCclMbdAantal,
    };

    /// <summary>Data that are on or off.</summary>
    private static readonly HashSet<EGegeven> s_JaNee = new()
    {
        EGegeven.IsBlokkade, EGegeven.MJOB,
    };

    /// <summary>The data type of a datum (column): text, memo, date, yes/no, whole number or number; the control code is text of one character, as the grid takes a control-code column.</summary>
    public static SDatatype GeefDatatype(int gegeven)
    {
        // The checks run in a fixed order and the first match wins: LangeTekst, Stuurcode and
        // PrijswijzigingsDatum are settled before any set is consulted. After that s_Tekst beats
        // s_JaNee, and s_JaNee beats s_Geheel. No datum now sits in more than one of those three
        // sets, so the order only matters if one is added to two. Examples: Eenheid is in s_Tekst
        // and gives Tekst; Actief is in s_Geheel and gives Integer; Uren is in none and falls
        // through to Double.
        var g = (EGegeven)gegeven;
        if (g == EGegeven.LangeTekst) return new SDatatype(EDatatype.Memo);
        // Stuurcode is in none of the sets, so this line alone gives it text of one character.
        if (g == EGegeven.Stuurcode) return new SDatatype(EDatatype.Tekst, 1);
        if (g == EGegeven.PrijswijzigingsDatum) return new SDatatype(EDatatype.Datum);
        if (s_Tekst.Contains(g)) return new SDatatype(EDatatype.Tekst);
        if (s_JaNee.Contains(g)) return new SDatatype(EDatatype.Boolean);
        if (s_Geheel.Contains(g)) return new SDatatype(EDatatype.Integer);
        // Every datum not listed, including a number that matches no EGegeven member, is read as a
        // Double.
        return new SDatatype(EDatatype.Double);
    }

    public static string GeefKolomNaam(int gegeven)
    {
        // A number with no EGegeven member still casts, and its ToString below then yields the
        // number itself as the name.
        var g = (EGegeven)gegeven;
        return s_KolomNamen.TryGetValue(g, out string naam) ? naam : g.ToString();
    }

    /// <summary>
    /// Editable means only "not in s_Berekend"; BBegrotingTabel.KolomWijzigbaar adds the read-only
    /// check of the table. For example, Uurloon_Code can be entered while Uurloon_Bedrag cannot,
    /// and Letterschrift is text yet calculated, so it is not editable.
    /// </summary>
    public static bool GegevenWijzigbaar(int gegeven) => !s_Berekend.Contains((EGegeven)gegeven);

    /// <summary>
    /// Multipliciteit itself, Eenheidsprijs, Prijs and Uurnorm are not in the set, so per-unit
    /// values stay as they are; only quantities, hours and amounts grow with the multiplicity.
    /// </summary>
    public static bool GegevenDoorvermenigvuldigen(int gegeven) => s_Doorvermenigvuldigen.Contains((EGegeven)gegeven);

    /// <summary>
    /// Unlike the lookups above, this takes an EGegeven rather than a column number, so a caller
    /// holding an int must cast it first.
    /// </summary>
    public static bool IsMiddelGegeven(EGegeven gegeven) => s_MiddelGegevens.Contains(gegeven);
}
