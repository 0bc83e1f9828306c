using System.Collections.Generic;
using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>
/// One amount per cost kind (EKst), all in one currency. The integer indexer reads and writes the
/// value of the kind with that number.
/// </summary>
public class BBdrKst
{
    private readonly BBedrag[] m_Bedragen = new BBedrag[(int)EKst.kolomKosten];

    public BBdrKst() : this(0)
    {
    }

    public BBdrKst(int valutaId)
    {
        _Valuta = valutaId;
        for (int i = 0; i < m_Bedragen.Length; i++) m_Bedragen[i] = new BBedrag(valutaId);
    }

    public BBdrKst(BBdrKst bron) : this(bron._Valuta)
    {
        for (int i = 0; i < m_Bedragen.Length; i++) m_Bedragen[i].Waarde = bron.m_Bedragen[i].Waarde;
    }

    public int _Valuta { get; private set; }

    public BBedrag this[EKst kst]
    {
        get => m_Bedragen[(int)kst];
        set => m_Bedragen[(int)kst].Waarde = value?.Waarde ?? 0;
    }

    public double this[int kst]
    {
        get => m_Bedragen[kst].Waarde;
        set => m_Bedragen[kst].Waarde = value;
    }

    /// <summary>Switches to another currency, converting the amounts when the list of currencies is given.</summary>
    public void WijzigValuta(int valutaId, IList<BValutaDeco>? valutaVzl)
    {
        double factor = valutaVzl == null ? 1.0 : BValutaDeco.Omrekenfactor(valutaVzl, _Valuta, valutaId);
        foreach (BBedrag b in m_Bedragen)
        {
            b.Waarde *= factor;
            b.Valuta = valutaId;
        }
        _Valuta = valutaId;
    }
}
