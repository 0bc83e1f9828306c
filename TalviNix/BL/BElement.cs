using System;
using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>
/// An element of an estimate: a line with a quantity and unit whose amounts are the sum of the
/// lines below it (its cost items, surcharges and sub-elements). The element at the top of the
/// structure (_REl of the estimate) holds the totals of the whole estimate.
/// </summary>
public class BElement : BBegrotingsRegel
{
    private readonly BXtoKst m_XtoKst;

    public BElement(int id, EDri dri, double hvh, double multipliciteit, string? enh, double totUur, BXtoKst xtoKst,
        double enhPrs, int mstKid, string? cclCde, string? oms, string? lngTxt, int oid, string? bstCde, BStrKst bwc,
        string? altCde, string? gtinArtCde, string? url, int stt, string? plnCde, string? locCde, string? onderhoudsCode,
        BMeting? meting, string? postaard, double prodFactor, string? scenario, Guid mtnGuid, double btoHvh)
        : base(id, cclCde, stt, plnCde, locCde, multipliciteit)
    {
        _Dri = dri;
        _Hvh = hvh;
        _Enh = enh ?? string.Empty;
        _TotUur = totUur;
        m_XtoKst = xtoKst ?? new BXtoKst(0);
        _EnhPrs = enhPrs;
        _MstKid = mstKid;
        _Omschrijving = oms ?? string.Empty;
        _LngTxt = lngTxt ?? string.Empty;
        _Oid = oid;
        _BstCde = bstCde ?? string.Empty;
        bwc ??= new BStrKst();
        _BwcArb = bwc[EKst.Arbeid];
        _BwcMta = bwc[EKst.Materiaal];
        _BwcMte = bwc[EKst.Materieel];
        _BwcOda = bwc[EKst.Onderaanneming];
        _AltCde = altCde ?? string.Empty;
        _GtinArtCde = gtinArtCde ?? string.Empty;
        _Url = url ?? string.Empty;
        _OnderhoudsCode = onderhoudsCode ?? string.Empty;
        _Meting = meting;
        _Postaard = postaard ?? string.Empty;
        _ProdFactor = prodFactor;
        _Scenario = scenario ?? string.Empty;
        _MtnGuid = mtnGuid;
        _BtoHvh = btoHvh;
        _Vzp = new BVerzamelpostVzl();
        _Uln = new BUurloonCVzl();
    }

    /// <summary>A new, empty element with the given id in the given currency.</summary>
    public BElement(int id, int valutaId, System.Collections.Generic.IList<BValutaDeco>? valutaVzl)
        : this(id, EDri.Variabel, 1.0, 1.0, string.Empty, 0.0, new BXtoKst(valutaId, valutaVzl), 0.0, 0, string.Empty,
            string.Empty, string.Empty, 0, string.Empty, new BStrKst(), string.Empty, string.Empty, string.Empty, 0,
            string.Empty, string.Empty, string.Empty, null, string.Empty, 1.0, string.Empty, Guid.Empty, 0.0)
    {
    }

    public override EOnderbouwing _OnderbouwingType => EOnderbouwing.Element;

    /// <summary>When set, the unit price of elements is not shown (print option).</summary>
    public static bool _EenheidsprijsNietTonen { get; set; }

    /// <summary>Puts the print options of element totals back to their defaults.</summary>
    public static void ResetTotaalOpties()
    {
        _EenheidsprijsNietTonen = false;
    }

    public string _Oms
    {
        get => _Omschrijving;
        set => _Omschrijving = value ?? string.Empty;
    }

    public EDri _Dri { get; set; }

    public double _Hvh { get; set; }

    /// <summary>Gross quantity (quantity including waste), as calculated or read.</summary>
    public double _BtoHvh { get; set; }

    /// <summary>Quantity as printed: the quantity times the multiplicity.</summary>
    public double _DrkHvh => _Hvh * (_Multipliciteit == 0 ? 1.0 : _Multipliciteit);

    public string _Enh { get; set; }

    public double _TotUur { get; set; }

    public double _EnhPrs { get; set; }

    public override int _MstKid { get; set; }

    public string _LngTxt { get; set; }

    public int _Oid { get; set; }

    public string _BstCde { get; set; }

    public string _BwcArb { get; set; }

    public string _BwcMta { get; set; }

    public string _BwcMte { get; set; }

    public string _BwcOda { get; set; }

    public string _AltCde { get; set; }

    public string _GtinArtCde { get; set; }

    public string _Url { get; set; }

    public string _OnderhoudsCode { get; set; }

    public string _Postaard { get; set; }

    public double _ProdFactor { get; set; }

    public string _Scenario { get; set; }

    public Guid _MtnGuid { get; set; }

    /// <summary>When set, the unit price is fixed and the quantity does not change it (the Vastprijs status of the line).</summary>
    public bool _VastPrijs
    {
        get => HeeftStatus(ERegelStatus.Vastprijs);
        set => ZetRegelStatus(ERegelStatus.Vastprijs, value);
    }

    /// <summary>Set when the hours per wage code were read from the file instead of calculated.</summary>
    public bool _UurloonIngelezen { get; set; }

    /// <summary>Set when the element has to be recalculated at the next Rekenen.</summary>
    public bool _MoetRekenen { get; set; }

    /// <summary>The collection posts (amounts per collection code) gathered under this element.</summary>
    public BVerzamelpostVzl _Vzp { get; private set; }

    /// <summary>Hours per wage code gathered under this element.</summary>
    public BUurloonCVzl _Uln { get; internal set; }

    public override bool _HeeftLangtekst => !string.IsNullOrEmpty(_LngTxt);

    public override bool _HeeftUrl => !string.IsNullOrEmpty(_Url);

    public override bool _HeeftProductieFactor => _ProdFactor != 0 && _ProdFactor != 1;

    public BXtoKst _XtoKst => m_XtoKst;

    public override BBedrag GeefXtoKst(EXto xto, EKst kst) => m_XtoKst[xto, kst];

    /// <summary>Total (all cost kinds) of one row of the amounts.</summary>
    public BBedrag GeefTotaalPrijs(EXto xto) => m_XtoKst[xto, EKst.Totaal];

    /// <summary>
    /// Changes the quantity. With vastePrijs the unit price stays and the amounts follow the
    /// quantity; otherwise only the quantity changes until the next calculation.
    /// </summary>
    public void WijzigHoeveelheid(double hvh, bool vastePrijs)
    {
        double oud = _Hvh;
        _Hvh = hvh;
        if (vastePrijs && oud != 0)
        {
            var factor = hvh / oud;
            var kopie = new BXtoKst(m_XtoKst);
            m_XtoKst.ZetWaarde(0);
            m_XtoKst.Optellen(kopie, factor);
        }
        _MoetRekenen = true;
    }

    /// <summary>Sets the amounts (as calculated from the lines below).</summary>
    public void ZetXtoKst(BXtoKst xtoKst)
    {
        m_XtoKst.KopieerVan(xtoKst);
    }

    protected override bool GeefEigenWaarde(EGegeven gegeven, out object? waarde)
    {
        switch (gegeven)
        {
            case EGegeven.Hoeveelheid: waarde = _Hvh; return true;
            case EGegeven.BrutoHoeveelheid: waarde = _BtoHvh; return true;
            case EGegeven.TotaalHoeveelheid: waarde = _DrkHvh; return true;
            case EGegeven.Eenheid: waarde = _Enh; return true;
            case EGegeven.Uren: waarde = _TotUur; return true;
            case EGegeven.Eenheidsprijs: waarde = _EnhPrs; return true;
            case EGegeven.BSTCde: waarde = _BstCde; return true;
            case EGegeven.AltCde: waarde = _AltCde; return true;
            case EGegeven.BwcArb: waarde = _BwcArb; return true;
            case EGegeven.BwcMta: waarde = _BwcMta; return true;
            case EGegeven.BwcMte: waarde = _BwcMte; return true;
            case EGegeven.BwcOda: waarde = _BwcOda; return true;
            case EGegeven.EanCde: waarde = _GtinArtCde; return true;
            case EGegeven.Url: waarde = _Url; return true;
            case EGegeven.LangeTekst: waarde = _LngTxt; return true;
            case EGegeven.OndCde: waarde = _OnderhoudsCode; return true;
            case EGegeven.Postaard: waarde = _Postaard; return true;
            case EGegeven.ProductieFactor: waarde = _ProdFactor; return true;
            case EGegeven.OndKstScn: waarde = _Scenario; return true;
        }
        return base.GeefEigenWaarde(gegeven, out waarde);
    }

    protected override bool ZetEigenWaarde(EGegeven gegeven, object waarde)
    {
        switch (gegeven)
        {
            case EGegeven.Hoeveelheid: WijzigHoeveelheid(AlsDouble(waarde), _VastPrijs); return true;
            case EGegeven.Eenheid: _Enh = AlsString(waarde); return true;
            case EGegeven.Eenheidsprijs: _EnhPrs = AlsDouble(waarde); return true;
            case EGegeven.BSTCde: _BstCde = AlsString(waarde); return true;
            case EGegeven.AltCde: _AltCde = AlsString(waarde); return true;
            case EGegeven.BwcArb: _BwcArb = AlsString(waarde); return true;
            case EGegeven.BwcMta: _BwcMta = AlsString(waarde); return true;
            case EGegeven.BwcMte: _BwcMte = AlsString(waarde); return true;
            case EGegeven.BwcOda: _BwcOda = AlsString(waarde); return true;
            case EGegeven.EanCde: _GtinArtCde = AlsString(waarde); return true;
            case EGegeven.Url: _Url = AlsString(waarde); return true;
            case EGegeven.LangeTekst: _LngTxt = AlsString(waarde); return true;
            case EGegeven.OndCde: _OnderhoudsCode = AlsString(waarde); return true;
            case EGegeven.Postaard: _Postaard = AlsString(waarde); return true;
            case EGegeven.ProductieFactor: _ProdFactor = AlsDouble(waarde); return true;
            case EGegeven.OndKstScn: _Scenario = AlsString(waarde); return true;
        }
        return base.ZetEigenWaarde(gegeven, waarde);
    }

    protected override void WaardeGewijzigd(EGegeven gegeven) => _MoetRekenen = true;

    /// <summary>A copy of this element with another id (amounts, codes and texts included).</summary>
    /// <summary>The element and the lines under it, as selection of its estimate (empty when it is in none).</summary>
    private BSelectie GeefSelectieVanElement(out IBegroting? begroting)
    {
        begroting = _BgrGezant?._Begroting;
        int index = begroting?._Stu.ZoekElement(_Id) ?? -1;
        return index > 0 ? new BSelectie(index, index + 1) : new BSelectie();
    }

    /// <summary>The command that copies this element with the lines under it (from its own estimate).</summary>
    public BBegroting.BKopieerBgrRegels MaakKopieerBegrotingsRegelsOpdracht()
    {
        var selectie = GeefSelectieVanElement(out var begroting);
        return new BBegroting.BKopieerBgrRegels(begroting!, selectie);
    }

    /// <summary>As MaakKopieerBegrotingsRegelsOpdracht, under the UMC resource rules.</summary>
    public BBegroting.BKopieerBgrRegelsUMCRefAltF MaakKopieerBegrotingsRegelsOpdrachtRefUmcAltF()
    {
        var selectie = GeefSelectieVanElement(out var begroting);
        return new BBegroting.BKopieerBgrRegelsUMCRefAltF(begroting!, selectie);
    }

    /// <summary>This element with the lines under it as a kept selection (for paste and drag and drop).</summary>
    public TalviNix.UI.Begroting.BBegrotingSelectie MaakBegrotingSelectie()
    {
        var selectie = GeefSelectieVanElement(out var begroting);
        return new TalviNix.UI.Begroting.BBegrotingSelectie(begroting!, selectie);
    }

    public BElement Kopie(int nieuwId)
    {
        var bwc = new BStrKst { [EKst.Arbeid] = _BwcArb, [EKst.Materiaal] = _BwcMta, [EKst.Materieel] = _BwcMte, [EKst.Onderaanneming] = _BwcOda };
        var kopie = new BElement(nieuwId, _Dri, _Hvh, _Multipliciteit, _Enh, _TotUur, new BXtoKst(m_XtoKst), _EnhPrs, _MstKid,
            _CclCde, _Omschrijving, _LngTxt, _Oid, _BstCde, bwc, _AltCde, _GtinArtCde, _Url, _Stt, _PlnCde, _LocCde,
            _OnderhoudsCode, _Meting, _Postaard, _ProdFactor, _Scenario, _MtnGuid, _BtoHvh)
        {
            _BgrGezant = _BgrGezant,
            _VastPrijs = _VastPrijs
        };
        KopieerOverigNaar(kopie);
        return kopie;
    }
}
