namespace TalviNix.BL;

/// <summary>
/// A surcharge line: per cost kind a percentage over the net amounts of the lines before it under
/// the same element, plus a fixed amount per cost kind. The general-costs percentage (_PctAks)
/// is taken over the total.
/// </summary>
public class BOpslagpost : BBegrotingsRegel
{
    private readonly BDblKst m_Pct;
    private readonly BBdrKst m_Bdr;
    private readonly BXtoKst m_XtoKst;

    public BOpslagpost(int id, BDblKst pct, BBdrKst bdr, string? oms, string? cclCde, int stt, string? bwcArb, string? bwcMta,
        string? bwcMte, string? bwcOda, string? altCde, string? ulnCde, string? plnCde, string? locCde, double multipliciteit,
        double levBrutoMateriaal)
        : base(id, cclCde, stt, plnCde, locCde, multipliciteit)
    {
        m_Pct = pct ?? new BDblKst();
        m_Bdr = bdr ?? new BBdrKst();
        m_XtoKst = new BXtoKst(m_Bdr._Valuta);
        _Omschrijving = oms ?? string.Empty;
        _BwcArb = bwcArb ?? string.Empty;
        _BwcMta = bwcMta ?? string.Empty;
        _BwcMte = bwcMte ?? string.Empty;
        _BwcOda = bwcOda ?? string.Empty;
        _AltCde = altCde ?? string.Empty;
        _UlnCde = ulnCde ?? string.Empty;
        _LevBrutoMateriaal = levBrutoMateriaal;
    }

    public override EOnderbouwing _OnderbouwingType => EOnderbouwing.Opslagpost;

    public string _BwcArb { get; set; }

    public string _BwcMta { get; set; }

    public string _BwcMte { get; set; }

    public string _BwcOda { get; set; }

    public string _AltCde { get; set; }

    public string _UlnCde { get; set; }

    public double _LevBrutoMateriaal { get; set; }

    public double _PctArb { get => m_Pct[EKst.Arbeid]; set => m_Pct[EKst.Arbeid] = value; }

    public double _PctMta { get => m_Pct[EKst.Materiaal]; set => m_Pct[EKst.Materiaal] = value; }

    public double _PctMte { get => m_Pct[EKst.Materieel]; set => m_Pct[EKst.Materieel] = value; }

    public double _PctOda { get => m_Pct[EKst.Onderaanneming]; set => m_Pct[EKst.Onderaanneming] = value; }

    /// <summary>General-costs percentage, over the total.</summary>
    public double _PctAks { get => m_Pct[EKst.Totaal]; set => m_Pct[EKst.Totaal] = value; }

    /// <summary>A normal surcharge works on the lines before it; with only _PctAks it is a subtotal surcharge.</summary>
    public bool _IsSubtotaalOpslag => _PctAks != 0 && _PctArb == 0 && _PctMta == 0 && _PctMte == 0 && _PctOda == 0;

    public bool _IsNormaleOpslag => !_IsSubtotaalOpslag;

    public override bool _HeeftOpslag => true;

    public BDblKst _Pct => m_Pct;

    /// <summary>Fixed amount of a cost kind (EKst.Totaal holds the general-costs amount).</summary>
    public BBedrag GeefBdrKst(EKst kst) => m_Bdr[kst];

    public BBdrKst _BdrKst => m_Bdr;

    public override BBedrag GeefXtoKst(EXto xto, EKst kst) => m_XtoKst[xto, kst];

    internal BXtoKst _XtoKstIntern => m_XtoKst;

    /// <summary>
    /// Calculates the surcharge over the given net amounts (the lines before it): per cost kind
    /// percentage x amount + fixed amount; the general-costs percentage over the total is added to
    /// the total. Net and gross rows get the same values.
    /// </summary>
    public void Herberekenen(BXtoKst grondslag)
    {
        double tot = 0;
        double mult = _Multipliciteit == 0 ? 1.0 : _Multipliciteit;
        for (EKst k = EKst.Arbeid; k <= EKst.Onderaanneming; k++)
        {
            double w = (grondslag[EXto.Netto, k].Waarde * m_Pct[k] / 100.0 + m_Bdr[k].Waarde) * mult;
            m_XtoKst[EXto.Netto, k].Waarde = w;
            m_XtoKst[EXto.Bruto, k].Waarde = w;
            tot += w;
        }
        double aks = (grondslag[EXto.Netto, EKst.Totaal].Waarde * _PctAks / 100.0 + m_Bdr[EKst.Totaal].Waarde) * mult;
        tot += aks;
        m_XtoKst[EXto.Netto, EKst.Totaal].Waarde = tot;
        m_XtoKst[EXto.Bruto, EKst.Totaal].Waarde = tot;
    }

    protected override bool GeefEigenWaarde(EGegeven gegeven, out object? waarde)
    {
        switch (gegeven)
        {
            case EGegeven.AltCde: waarde = _AltCde; return true;
            case EGegeven.BwcArb: waarde = _BwcArb; return true;
            case EGegeven.BwcMta: waarde = _BwcMta; return true;
            case EGegeven.BwcMte: waarde = _BwcMte; return true;
            case EGegeven.BwcOda: waarde = _BwcOda; return true;
            case EGegeven.Uurloon_Code: waarde = _UlnCde; return true;
            case EGegeven.KOSTENPOST_OPSLAG_ALGEHEEL: waarde = _PctAks; return true;
        }
        return base.GeefEigenWaarde(gegeven, out waarde);
    }

    protected override bool ZetEigenWaarde(EGegeven gegeven, object waarde)
    {
        switch (gegeven)
        {
            case EGegeven.AltCde: _AltCde = AlsString(waarde); return true;
            case EGegeven.BwcArb: _BwcArb = AlsString(waarde); return true;
            case EGegeven.BwcMta: _BwcMta = AlsString(waarde); return true;
            case EGegeven.BwcMte: _BwcMte = AlsString(waarde); return true;
            case EGegeven.BwcOda: _BwcOda = AlsString(waarde); return true;
            case EGegeven.Uurloon_Code: _UlnCde = AlsString(waarde); return true;
            case EGegeven.KOSTENPOST_OPSLAG_ALGEHEEL: _PctAks = AlsDouble(waarde); return true;
        }
        return base.ZetEigenWaarde(gegeven, waarde);
    }

    public BOpslagpost Kopie(int nieuwId)
    {
        var kopie = new BOpslagpost(nieuwId, new BDblKst(m_Pct), new BBdrKst(m_Bdr), _Omschrijving, _CclCde, _Stt, _BwcArb,
            _BwcMta, _BwcMte, _BwcOda, _AltCde, _UlnCde, _PlnCde, _LocCde, _Multipliciteit, _LevBrutoMateriaal) { _BgrGezant = _BgrGezant };
        KopieerOverigNaar(kopie);
        return kopie;
    }
}
