namespace TalviNix.BL;

/// <summary>
/// The amounts of the cost items of one collection code (verzamelpost) under an element, with
/// their hours. _Nto tells whether the collection is taken net (without the tail).
/// </summary>
public class BVerzamelpost
{
    private readonly BXtoKst m_XtoKst;

    public BVerzamelpost(string id, bool nto, double totUur, BXtoKst xtoKst)
    {
        _Id = id ?? string.Empty;
        _Nto = nto;
        _TotUur = totUur;
        m_XtoKst = xtoKst ?? new BXtoKst(0);
    }

    public string _Id { get; }

    public bool _Nto { get; set; }

    public double _TotUur { get; set; }

    public BXtoKst _XtoKst => m_XtoKst;

    public BBedrag GeefXtoKst(EXto xto, EKst kst) => m_XtoKst[xto, kst];

    /// <summary>True when every amount and the hours are zero.</summary>
    public bool _AllesNul
    {
        get
        {
            if (_TotUur != 0) return false;
            var nul = new BXtoKst(m_XtoKst._Valuta);
            return m_XtoKst.IsGelijk(nul);
        }
    }
}
