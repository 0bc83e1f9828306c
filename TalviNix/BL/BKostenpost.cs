/*
 * Models a cost item built on a resource (BMiddel). Code and description are read from and written
 * to the resource, and many data handled by GeefEigenWaarde and ZetEigenWaarde are the resource's
 * own fields. Herberekenen derives hours, net and gross amounts and unit price from the total
 * quantity, the resource, and the estimate (_BgrGezant) for hourly wage and currency factor, and
 * stores them in the BXtoKst grid. Every datum change through WaardeGewijzigd, and
 * WijzigHoeveelheid and WijzigProductieFactor, triggers that recalculation; without a resource it
 * does nothing.
 */
using System;
using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>
/// A cost item: a quantity of a resource (BMiddel). Its net amounts follow from the resource:
/// hours (quantity x hour norm x production factor) at the hourly wage, and quantity x the unit
/// prices of material, equipment and subcontracting, each times the resource factor of its kind.
/// </summary>
public class BKostenpost : BBegrotingsRegel, IKostenpost
{
    /// <summary>
    /// Amounts per row (net, gross) and cost kind; ZetBedrag writes into it, and GeefXtoKst and
    /// GeefTotaalPrijs read from it.
    /// </summary>
    private readonly BXtoKst m_XtoKst;

    /// <summary>Print marks of a cost item.</summary>
    [Flags]
    public enum EKostAS
    {
        Geen = 0,
        /// <summary>
        /// These flags occupy high bits of _Stt, and _AfdrukStatus masks out all other bits: e.g.
        /// _Stt 0x300001 gives both flags and drops the low bit.
        /// </summary>
        EigenWerkzaamheden = 0x100000,
        AantekeningVanVer = 0x200000
    }

    public BKostenpost(int id, BMiddel middel, string? vzpId, EDri dri, double hvh, int mstKid, double facHvh,
        double multipliciteit, double uur, BXtoKst xtoKst, double enhPrs, int oid, string? lngTxt, double tijdsduur,
        string? bstCde, BStrKst bwc, string? altCde, int stt, string? plnCde, string? locCde, string? ondCde,
        string? offerteNaam, string? btwArbeid, string? btwMateriaal, string? btwMaterieel, string? btwOnderaann,
        BMeting? meting, double prodFactor, string? postaard, string? scenario, Guid mtnGuid)
        : base(id, string.Empty, stt, plnCde, locCde, multipliciteit)
    {
        // The base gets an empty code because _CclCde is overridden to come from the resource.
        _Middel = middel;
        _VzpId = vzpId ?? string.Empty;
        _Dri = dri;
        _Hvh = hvh;
        _MstKid = mstKid;
        _FacHvh = facHvh;
        _Uur = uur;
        // Without a given grid, a new one is made in the resource's currency, or in currency 0
        // when there is no resource.
        m_XtoKst = xtoKst ?? new BXtoKst(middel?._VltId ?? 0);
        _EnhPrs = enhPrs;
        _Oid = oid;
        _LngTxt = lngTxt ?? string.Empty;
        _Tijdsduur = tijdsduur;
        _BstCde = bstCde ?? string.Empty;
        // A missing code set is replaced by a new BStrKst before the four monitoring codes are
        // read from it.
        bwc ??= new BStrKst();
        _BwcArb = bwc[EKst.Arbeid];
        _BwcMta = bwc[EKst.Materiaal];
        _BwcMte = bwc[EKst.Materieel];
        _BwcOda = bwc[EKst.Onderaanneming];
        _AltCde = altCde ?? string.Empty;
        _OndCde = ondCde ?? string.Empty;
        _OfferteNaam = offerteNaam ?? string.Empty;
        _BtwArbeid = btwArbeid ?? string.Empty;
        _BtwMateriaal = btwMateriaal ?? string.Empty;
        _BtwMaterieel = btwMaterieel ?? string.Empty;
        _BtwOnderaann = btwOnderaann ?? string.Empty;
        _Meting = meting;
        _ProdFactor = prodFactor;
        _Postaard = postaard ?? string.Empty;
        _Scenario = scenario ?? string.Empty;
        _MtnGuid = mtnGuid;
    }

    /// <summary>A cost item without VAT codes per cost kind (as the resource windows make one).</summary>
    public BKostenpost(int id, BMiddel middel, string? vzpId, EDri dri, double hvh, int mstKid, double facHvh,
        double multipliciteit, double uur, BXtoKst xtoKst, double enhPrs, int oid, string? lngTxt, double tijdsduur,
        string? bstCde, BStrKst bwc, string? altCde, int stt, string? plnCde, string? locCde, string? ondCde,
        string? offerteNaam, BMeting? meting, double prodFactor, string? postaard, string? scenario, Guid mtnGuid)
        : this(id, middel, vzpId, dri, hvh, mstKid, facHvh, multipliciteit, uur, xtoKst, enhPrs, oid, lngTxt, tijdsduur,
            bstCde, bwc, altCde, stt, plnCde, locCde, ondCde, offerteNaam, string.Empty, string.Empty, string.Empty,
            string.Empty, meting, prodFactor, postaard, scenario, mtnGuid)
    {
    }

    /// <summary>A new cost item of one unit of the given resource.</summary>
    public BKostenpost(int id, BMiddel middel, System.Collections.Generic.IList<BValutaDeco>? valutaVzl)
        : this(id, middel, string.Empty, EDri.Variabel, 1.0, 0, 1.0, 1.0, 0.0, new BXtoKst(middel._VltId, valutaVzl), 0.0, 0,
            string.Empty, 0.0, string.Empty, new BStrKst(), string.Empty, 0, string.Empty, string.Empty, string.Empty,
            string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, null, 1.0, string.Empty, string.Empty, Guid.Empty)
    {
    }

    public override EOnderbouwing _OnderbouwingType => EOnderbouwing.Kostenpost;

    public BMiddel _Middel { get; set; }

    /// <summary>The code of a cost item is the code of its resource.</summary>
    public override string _CclCde
    {
        // The resource's code wins; the base field is used only when there is no resource or the
        // resource code is null.
        get => _Middel?._MidCde ?? base._CclCde;
        set
        {
            // Setting writes to both places, so the code read back is the same with or without a
            // resource.
            base._CclCde = value ?? string.Empty;
            if (_Middel != null) _Middel._MidCde = base._CclCde;
        }
    }

    public override string _Omschrijving
    {
        // The description follows the same rule, using the resource's _Oms.
        get => _Middel?._Oms ?? base._Omschrijving;
        set
        {
            base._Omschrijving = value ?? string.Empty;
            if (_Middel != null) _Middel._Oms = base._Omschrijving;
        }
    }

    /// <summary>Collection code (verzamelpost) the amounts of this item are gathered under.</summary>
    public string _VzpId { get; set; }

    public EDri _Dri { get; set; }

    public double _Hvh { get; set; }

    public override int _MstKid { get; set; }

    public double _FacHvh { get; set; }

    public double _Uur { get; set; }

    public double _EnhPrs { get; set; }

    public int _Oid { get; set; }

    public string _LngTxt { get; set; }

    public double _Tijdsduur { get; set; }

    public string _BstCde { get; set; }

    public string _BwcArb { get; set; }

    public string _BwcMta { get; set; }

    public string _BwcMte { get; set; }

    public string _BwcOda { get; set; }

    public string _AltCde { get; set; }

    public string _OndCde { get; set; }

    public string _OfferteNaam { get; set; }

    public string _BtwArbeid { get; set; }

    public string _BtwMateriaal { get; set; }

    public string _BtwMaterieel { get; set; }

    public string _BtwOnderaann { get; set; }

    public double _ProdFactor { get; set; }

    public string _Postaard { get; set; }

    public string _Scenario { get; set; }

    public Guid _MtnGuid { get; set; }

    /// <summary>
    /// The resource's hourly wage code, empty without a resource; Herberekenen looks up the wage by
    /// it.
    /// </summary>
    public string _UlnCde => _Middel?._UlnCde ?? string.Empty;

    /// <summary>The print marks of the cost item (from its status bits).</summary>
    public new EKostAS _AfdrukStatus => (EKostAS)_Stt & (EKostAS.EigenWerkzaamheden | EKostAS.AantekeningVanVer);

    /// <summary>True when the item is gathered under a collection code that has a gross percentage.</summary>
    public bool _HeeftBrutoVzp => !string.IsNullOrEmpty(_VzpId) && (_BgrGezant?.VerzamelpostHeeftBruto(_VzpId) ?? false);

    public override bool _HeeftLangtekst => !string.IsNullOrEmpty(_LngTxt);

    public override bool _HeeftOpslag => _Middel?._HeeftOpslag ?? false;

    /// <summary>
    /// A production factor of 0 or 1 counts as none, in line with Herberekenen, which treats 0 as
    /// 1.
    /// </summary>
    public override bool _HeeftProductieFactor => _ProdFactor != 0 && _ProdFactor != 1;

    /// <summary>
    /// Without a resource, the standard wage is assumed.
    /// </summary>
    public override bool _HeeftStdUurloon => _Middel?._HeeftStdUurloon ?? true;

    public override bool _HeeftTijdsduur => _Tijdsduur != 0;

    public override bool _HeeftUrl => !string.IsNullOrEmpty(_Middel?._Url);

    public BXtoKst _XtoKst => m_XtoKst;

    /// <summary>
    /// Reads the amount of one row and cost kind from the grid; GeefTotaalPrijs does the same for
    /// the total kind.
    /// </summary>
    public override BBedrag GeefXtoKst(EXto xto, EKst kst) => m_XtoKst[xto, kst];

    public BBedrag GeefTotaalPrijs(EXto xto) => m_XtoKst[xto, EKst.Totaal];

    /// <summary>The quantity that counts: quantity x quantity factor x multiplicity (a zero factor counts as 1).</summary>
    public double _TotaleHoeveelheid => _Hvh * (_FacHvh == 0 ? 1.0 : _FacHvh) * (_Multipliciteit == 0 ? 1.0 : _Multipliciteit);

    /// <summary>
    /// Recalculates hours, net amounts and unit price from quantity and resource. The gross row
    /// is set equal to the net row here; the estimate adds the tail when it calculates.
    /// </summary>
    public void Herberekenen()
    {
        // Without a resource, nothing is recalculated and the stored amounts stay as they are.
        if (_Middel == null) return;
        // Total quantity: quantity 10, quantity factor 0 (counts as 1) and multiplicity 3 give 30.
        double hvh = _TotaleHoeveelheid;
        double prod = _ProdFactor == 0 ? 1.0 : _ProdFactor;
        // With an hour norm of 0.5 and a production factor of 0 (counts as 1), the hours are 30 x
        // 0.5 = 15.
        double uurnorm = _Middel.GeefUurnorm(_Middel._Uurnrmtpe);
        _Uur = hvh * uurnorm * prod;
        // Without an estimate, the wage is 0, so labour costs nothing.
        double uurloon = _BgrGezant?.GeefUurloon(_Middel._UlnCde) ?? 0.0;

        // A resource factor of 0 counts as 1 for each cost kind, like the other factors here.
        double F(double f) => f == 0 ? 1.0 : f;
        // E.g. 15 hours at a wage of 40 with factor 1 give 600.
        double arb = _Uur * uurloon * F(_Middel._FacArb);
        double mta = hvh * _Middel._PrsMta * F(_Middel._FacMta);
        double mte = hvh * _Middel._PrsMte * F(_Middel._FacMte);
        double oda = hvh * _Middel._PrsOda * F(_Middel._FacOda);
        // The currency factor of the resource's currency applies to material, equipment and
        // subcontracting, not to labour; without an estimate it is 1.
        double factor = _BgrGezant?.GeefValutaFactor(_Middel._VltId) ?? 1.0;

        ZetBedrag(EXto.Netto, EKst.Arbeid, arb);
        ZetBedrag(EXto.Netto, EKst.Materiaal, mta * factor);
        ZetBedrag(EXto.Netto, EKst.Materieel, mte * factor);
        ZetBedrag(EXto.Netto, EKst.Onderaanneming, oda * factor);
        // The net tail is always 0 here.
        ZetBedrag(EXto.Netto, EKst.Staart, 0);
        // E.g. labour 600 plus material 30 x 10 = 300 at currency factor 1 gives a total of 900.
        double tot = arb + (mta + mte + oda) * factor;
        ZetBedrag(EXto.Netto, EKst.Totaal, tot);
        // Gross is set equal to net for every cost kind numbered below EKst.kolomKosten.
        for (int k = 0; k < (int)EKst.kolomKosten; k++)
            ZetBedrag(EXto.Bruto, (EKst)k, m_XtoKst[EXto.Netto, (EKst)k].Waarde);
        // Checking _Hvh is enough, because zero factors count as 1 and the total quantity is
        // therefore zero only when _Hvh is; e.g. 900 / 30 gives a unit price of 30.
        _EnhPrs = _Hvh == 0 ? 0.0 : tot / hvh;
    }

    /// <summary>
    /// Writes into the BBedrag the grid returns for that row and kind.
    /// </summary>
    internal void ZetBedrag(EXto xto, EKst kst, double waarde) => m_XtoKst[xto, kst].Waarde = waarde;

    public void WijzigHoeveelheid(double hvh)
    {
        // The auto-property triggers nothing by itself, so Herberekenen is called explicitly.
        _Hvh = hvh;
        Herberekenen();
    }

    public void WijzigProductieFactor(double prodFactor)
    {
        _ProdFactor = prodFactor;
        Herberekenen();
    }

    /// <summary>Whether the datum is one of the cost item itself (not of the line kinds in general).</summary>
    public bool IsEenKostenPostGegeven(EGegeven gegeven) => gegeven switch
    {
        EGegeven.Hoeveelheid or EGegeven.FactorHoeveelheid or EGegeven.Uren or EGegeven.Tijdsduur or EGegeven.OfferteNaam
            or EGegeven.BtwArb or EGegeven.BtwMta or EGegeven.BtwMte or EGegeven.BtwOda or EGegeven.Stuurcode => true,
        _ => IsMiddelGegeven(gegeven)
    };

    protected override bool GeefEigenWaarde(EGegeven gegeven, out object? waarde)
    {
        // The item's own fields are answered first, whether or not there is a resource.
        switch (gegeven)
        {
            case EGegeven.CclCde: waarde = _CclCde; return true;
            case EGegeven.Omschrijving: waarde = _Omschrijving; return true;
            case EGegeven.Hoeveelheid: waarde = _Hvh; return true;
            case EGegeven.TotaalHoeveelheid: waarde = _TotaleHoeveelheid; return true;
            case EGegeven.FactorHoeveelheid: waarde = _FacHvh; return true;
            case EGegeven.Uren: waarde = _Uur; return true;
            case EGegeven.Eenheidsprijs: waarde = _EnhPrs; return true;
            case EGegeven.Tijdsduur: waarde = _Tijdsduur; return true;
            // The control-code column shows the collection code _VzpId.
            case EGegeven.Stuurcode: waarde = _VzpId; return true;
            case EGegeven.BSTCde: waarde = _BstCde; return true;
            case EGegeven.AltCde: waarde = _AltCde; return true;
            case EGegeven.BwcArb: waarde = _BwcArb; return true;
            case EGegeven.BwcMta: waarde = _BwcMta; return true;
            case EGegeven.BwcMte: waarde = _BwcMte; return true;
            case EGegeven.BwcOda: waarde = _BwcOda; return true;
            case EGegeven.OndCde: waarde = _OndCde; return true;
            case EGegeven.OfferteNaam: waarde = _OfferteNaam; return true;
            case EGegeven.BtwArb: waarde = _BtwArbeid; return true;
            case EGegeven.BtwMta: waarde = _BtwMateriaal; return true;
            case EGegeven.BtwMte: waarde = _BtwMaterieel; return true;
            case EGegeven.BtwOda: waarde = _BtwOnderaann; return true;
            case EGegeven.LangeTekst: waarde = _LngTxt; return true;
            case EGegeven.ProductieFactor: waarde = _ProdFactor; return true;
            case EGegeven.Postaard: waarde = _Postaard; return true;
            case EGegeven.OndKstScn: waarde = _Scenario; return true;
        }
        // Resource data are answered only when a resource is set; without one, they fall through
        // to the base class.
        if (_Middel != null)
        {
            switch (gegeven)
            {
                case EGegeven.Middel: waarde = _Middel._MidCde; return true;
                case EGegeven.Eenheid: waarde = _Middel._Enh; return true;
                case EGegeven.Uurnorm: waarde = _Middel.GeefUurnorm(_Middel._Uurnrmtpe); return true;
                case EGegeven.Uurloon_Code: waarde = _Middel._UlnCde; return true;
                // The wage amount and, below, the currency sign are looked up in the estimate;
                // without an estimate they give 0 and an empty string.
                case EGegeven.Uurloon_Bedrag: waarde = _BgrGezant?.GeefUurloon(_Middel._UlnCde) ?? 0.0; return true;
                case EGegeven.Uurnormtype: waarde = BMiddel.GeefUurnormtypeTekst(_Middel._Uurnrmtpe); return true;
                // Prijs and NettoPrijs both show the material price, and Faktor shows the material
                // factor; PrsMte and PrsOda have no case here.
                case EGegeven.Prijs: waarde = _Middel._PrsMta; return true;
                case EGegeven.Faktor: waarde = _Middel._FacMta; return true;
                case EGegeven.Valuta: waarde = _BgrGezant?.GeefValutaTeken(_Middel._VltId) ?? string.Empty; return true;
                case EGegeven.EanCde: waarde = _Middel._GtinArtCde; return true;
                case EGegeven.Url: waarde = _Middel._Url; return true;
                case EGegeven.TijdnormBB: waarde = _Middel._Untnrmbb; return true;
                case EGegeven.TijdnormBL: waarde = _Middel._Untnrmbl; return true;
                case EGegeven.TijdnormNE: waarde = _Middel._Untnrmne; return true;
                case EGegeven.TijdnormNR: waarde = _Middel._Untnrmnr; return true;
                case EGegeven.Leverancier: waarde = _Middel._LevNaam; return true;
                case EGegeven.LeverancierGLN: waarde = _Middel._LevGlnCode; return true;
                // Paired data read the same field; e.g. Korting and KabPct both give the discount
                // percentage.
                case EGegeven.LeverancierArtikelcode or EGegeven.LeverancierCode: waarde = _Middel._LevArtCode; return true;
                case EGegeven.KortingsGroep: waarde = _Middel._Krtgrpcde; return true;
                case EGegeven.BrutoPrijs: waarde = _Middel._LevBrutoMateriaalPrijs; return true;
                case EGegeven.NettoPrijs: waarde = _Middel._PrsMta; return true;
                case EGegeven.Korting or EGegeven.KabPct: waarde = _Middel._LevKortingPercentage; return true;
                case EGegeven.PrijswijzigingsDatum: waarde = _Middel._LevArtPrijsDatum; return true;
                case EGegeven.Beschikbaarheidsstatus or EGegeven.ProductStatus: waarde = _Middel._BeschikbaarheidsStatus; return true;
                case EGegeven.ExternId: waarde = _Middel._IBCode; return true;
            }
        }
        return base.GeefEigenWaarde(gegeven, out waarde);
    }

    protected override bool ZetEigenWaarde(EGegeven gegeven, object waarde)
    {
        // Same order as GeefEigenWaarde: own fields, then resource fields, then the base class.
        // Calculated data such as TotaalHoeveelheid, Uren and Eenheidsprijs have no case here.
        switch (gegeven)
        {
            // Code and description go through the overridden setters, so they also reach the
            // resource.
            case EGegeven.CclCde: _CclCde = AlsString(waarde); return true;
            case EGegeven.Omschrijving: _Omschrijving = AlsString(waarde); return true;
            case EGegeven.Hoeveelheid: _Hvh = AlsDouble(waarde); return true;
            case EGegeven.FactorHoeveelheid: _FacHvh = AlsDouble(waarde); return true;
            case EGegeven.Tijdsduur: _Tijdsduur = AlsDouble(waarde); return true;
            case EGegeven.Stuurcode: _VzpId = AlsString(waarde); return true;
            case EGegeven.BSTCde: _BstCde = AlsString(waarde); return true;
            case EGegeven.AltCde: _AltCde = AlsString(waarde); return true;
            case EGegeven.BwcArb: _BwcArb = AlsString(waarde); return true;
            case EGegeven.BwcMta: _BwcMta = AlsString(waarde); return true;
            case EGegeven.BwcMte: _BwcMte = AlsString(waarde); return true;
            case EGegeven.BwcOda: _BwcOda = AlsString(waarde); return true;
            case EGegeven.OndCde: _OndCde = AlsString(waarde); return true;
            case EGegeven.OfferteNaam: _OfferteNaam = AlsString(waarde); return true;
            case EGegeven.BtwArb: _BtwArbeid = AlsString(waarde); return true;
            case EGegeven.BtwMta: _BtwMateriaal = AlsString(waarde); return true;
            case EGegeven.BtwMte: _BtwMaterieel = AlsString(waarde); return true;
            case EGegeven.BtwOda: _BtwOnderaann = AlsString(waarde); return true;
            case EGegeven.LangeTekst: _LngTxt = AlsString(waarde); return true;
            case EGegeven.ProductieFactor: _ProdFactor = AlsDouble(waarde); return true;
            case EGegeven.Postaard: _Postaard = AlsString(waarde); return true;
            case EGegeven.OndKstScn: _Scenario = AlsString(waarde); return true;
        }
        // Every resource field set here is followed by Gewijzigd on the resource.
        if (_Middel != null)
        {
            switch (gegeven)
            {
                case EGegeven.Middel: _Middel._MidCde = AlsString(waarde); _Middel.Gewijzigd(); return true;
                case EGegeven.Eenheid: _Middel._Enh = AlsString(waarde); _Middel.Gewijzigd(); return true;
                case EGegeven.Uurnorm: _Middel._UurNrm = AlsDouble(waarde); _Middel.Gewijzigd(); return true;
                case EGegeven.Uurloon_Code: _Middel._UlnCde = AlsString(waarde); _Middel.Gewijzigd(); return true;
                // The norm type arrives as text and is turned back into a type by MaakUurnormtype,
                // mirroring GeefUurnormtypeTekst on reading.
                case EGegeven.Uurnormtype: _Middel._Uurnrmtpe = BMiddel.MaakUurnormtype(AlsString(waarde)); _Middel.Gewijzigd(); return true;
                case EGegeven.Prijs: _Middel._PrsMta = AlsDouble(waarde); _Middel.Gewijzigd(); return true;
                case EGegeven.Faktor: _Middel._FacMta = AlsDouble(waarde); _Middel.Gewijzigd(); return true;
                case EGegeven.EanCde: _Middel._GtinArtCde = AlsString(waarde); _Middel.Gewijzigd(); return true;
                case EGegeven.Url: _Middel._Url = AlsString(waarde); _Middel.Gewijzigd(); return true;
                // The supplier's data of the article the resource is (IB and 2BA articles).
                case EGegeven.Leverancier: _Middel._LevNaam = AlsString(waarde); _Middel.Gewijzigd(); return true;
                case EGegeven.LeverancierGLN: _Middel._LevGlnCode = AlsString(waarde); _Middel.Gewijzigd(); return true;
                case EGegeven.LeverancierArtikelcode or EGegeven.LeverancierCode: _Middel._LevArtCode = AlsString(waarde); _Middel.Gewijzigd(); return true;
                case EGegeven.KortingsGroep: _Middel._Krtgrpcde = AlsString(waarde); _Middel.Gewijzigd(); return true;
                case EGegeven.BrutoPrijs: _Middel._LevBrutoMateriaalPrijs = AlsDouble(waarde); _Middel.Gewijzigd(); return true;
                case EGegeven.NettoPrijs: _Middel._PrsMta = AlsDouble(waarde); _Middel.Gewijzigd(); return true;
                case EGegeven.Korting or EGegeven.KabPct: _Middel._LevKortingPercentage = AlsDouble(waarde); _Middel.Gewijzigd(); return true;
                // A value that is not a DateTime is stored as null.
                case EGegeven.PrijswijzigingsDatum: _Middel._LevArtPrijsDatum = waarde as DateTime?; _Middel.Gewijzigd(); return true;
                // The status is read as a number and truncated to int, e.g. 2.7 becomes 2.
                case EGegeven.Beschikbaarheidsstatus or EGegeven.ProductStatus: _Middel._BeschikbaarheidsStatus = (int)AlsDouble(waarde); _Middel.Gewijzigd(); return true;
                // The IB code of an article, as the IB article writer hands it over.
                case EGegeven.ExternId: _Middel._IBCode = AlsString(waarde); _Middel.Gewijzigd(); return true;
            }
        }
        return base.ZetEigenWaarde(gegeven, waarde);
    }

    /// <summary>
    /// Any changed datum recalculates, including codes and texts that do not affect the amounts.
    /// </summary>
    protected override void WaardeGewijzigd(EGegeven gegeven) => Herberekenen();

    public BKostenpost Kopie(int nieuwId, BMiddel middel)
    {
        // The four monitoring codes are packed back into a code set, because the constructor
        // unpacks them.
        var bwc = new BStrKst { [EKst.Arbeid] = _BwcArb, [EKst.Materiaal] = _BwcMta, [EKst.Materieel] = _BwcMte, [EKst.Onderaanneming] = _BwcOda };
        // The copy may get a different resource; it receives a new grid built from this one, plus
        // the same VAT codes.
        var kopie = new BKostenpost(nieuwId, middel, _VzpId, _Dri, _Hvh, _MstKid, _FacHvh, _Multipliciteit, _Uur,
            new BXtoKst(m_XtoKst), _EnhPrs, _Oid, _LngTxt, _Tijdsduur, _BstCde, bwc, _AltCde, _Stt, _PlnCde, _LocCde, _OndCde,
            _OfferteNaam, _BtwArbeid, _BtwMateriaal, _BtwMaterieel, _BtwOnderaann, _Meting, _ProdFactor, _Postaard,
            _Scenario, _MtnGuid)
        {
            _BgrGezant = _BgrGezant
        };
        // KopieerOverigNaar runs after the estimate reference has been set on the copy.
        KopieerOverigNaar(kopie);
        return kopie;
    }
}
