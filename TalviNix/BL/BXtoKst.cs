using System.Collections.Generic;
using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>
/// Amount matrix of a line or estimate: one BBedrag per row (EXto: net, gross, VAT bases) and cost
/// kind (EKst). Assigning a cell copies the value, so one BBedrag may be reused for many cells.
/// </summary>
public class BXtoKst
{
    private static readonly int s_AantalXto = System.Enum.GetValues(typeof(EXto)).Length;
    private static readonly int s_AantalKst = (int)EKst.kolomKosten;

    private readonly BBedrag[,] m_Bedragen = new BBedrag[s_AantalXto, s_AantalKst];

    public BXtoKst(int valutaId) : this(valutaId, null)
    {
    }

    public BXtoKst(int valutaId, IList<BValutaDeco>? valutaVzl)
    {
        _Valuta = valutaId;
        _ValutaVzl = valutaVzl;
        for (int x = 0; x < s_AantalXto; x++)
            for (int k = 0; k < s_AantalKst; k++)
                m_Bedragen[x, k] = new BBedrag(valutaId);
    }

    public BXtoKst(BXtoKst bron) : this(bron._Valuta, bron._ValutaVzl)
    {
        KopieerVan(bron);
    }

    /// <summary>Currency id all cells are kept in.</summary>
    public int _Valuta { get; private set; }

    public IList<BValutaDeco>? _ValutaVzl { get; private set; }

    public BBedrag this[EXto xto, EKst kst]
    {
        get => m_Bedragen[(int)xto, (int)kst];
        set
        {
            BBedrag cel = m_Bedragen[(int)xto, (int)kst];
            cel.Waarde = value?.Waarde ?? 0;
            if (value != null) cel.Valuta = value.Valuta;
        }
    }

    /// <summary>The amount of a cell by position (xto row, kst column), as the print totals keep it.</summary>
    public double this[int xto, int kst]
    {
        get => m_Bedragen[xto, kst].Waarde;
        set => m_Bedragen[xto, kst].Waarde = value;
    }

    /// <summary>Sets every cell to the given value.</summary>
    public void ZetWaarde(double waarde)
    {
        foreach (BBedrag b in m_Bedragen) b.Waarde = waarde;
    }

    public void KopieerVan(BXtoKst bron)
    {
        for (int x = 0; x < s_AantalXto; x++)
            for (int k = 0; k < s_AantalKst; k++)
                this[(EXto)x, (EKst)k] = bron[(EXto)x, (EKst)k];
    }

    /// <summary>Adds every cell of the other matrix, multiplied by factor.</summary>
    public void Optellen(BXtoKst ander, double factor = 1.0)
    {
        for (int x = 0; x < s_AantalXto; x++)
            for (int k = 0; k < s_AantalKst; k++)
                m_Bedragen[x, k].Waarde += ander.m_Bedragen[x, k].Waarde * factor;
    }

    /// <summary>Sum of the four cost kinds (arbeid, materiaal, materieel, onderaanneming) of a row.</summary>
    public double GeefWaardeSks(EXto xto) =>
        this[xto, EKst.Arbeid].Waarde + this[xto, EKst.Materiaal].Waarde + this[xto, EKst.Materieel].Waarde + this[xto, EKst.Onderaanneming].Waarde;

    /// <summary>True when every cell equals the other's.</summary>
    public bool IsGelijk(BXtoKst ander)
    {
        for (int x = 0; x < s_AantalXto; x++)
            for (int k = 0; k < s_AantalKst; k++)
                if (m_Bedragen[x, k].Waarde != ander.m_Bedragen[x, k].Waarde) return false;
        return true;
    }

    /// <summary>Switches the matrix to another currency, converting each cell.</summary>
    public void WijzigValuta(int valutaId, IList<BValutaDeco>? valutaVzl)
    {
        double factor = BValutaDeco.Omrekenfactor(valutaVzl ?? _ValutaVzl, _Valuta, valutaId);
        foreach (BBedrag b in m_Bedragen)
        {
            b.Waarde *= factor;
            b.Valuta = valutaId;
        }
        _Valuta = valutaId;
        if (valutaVzl != null) _ValutaVzl = valutaVzl;
    }
}
