using System.Collections.Generic;
using System.Linq;

namespace TalviNix.BL;

/// <summary>
/// Hours per wage code, one entry per code.
/// </summary>
public class BUurloonCVzl : IEnumerable<BUurloonC>
{
    private readonly List<BUurloonC> m_Vzl = new();

    public List<BUurloonC> _Vzl => m_Vzl;

    public IEnumerator<BUurloonC> GetEnumerator() => m_Vzl.GetEnumerator();

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

    public bool HeeftUurloon(string ulnCde) => m_Vzl.Any(u => u._UlnCde == ulnCde);

    public BUurloonC? GeefUurloon(string ulnCde) => m_Vzl.FirstOrDefault(u => u._UlnCde == ulnCde);

    /// <summary>Adds an entry; one with the same code is replaced.</summary>
    public virtual void ToevoegenUurloon(BUurloonC uurloon)
    {
        m_Vzl.RemoveAll(u => u._UlnCde == uurloon._UlnCde);
        m_Vzl.Add(uurloon);
    }

    public virtual void VerwijderUurloon(string ulnCde) => m_Vzl.RemoveAll(u => u._UlnCde == ulnCde);

    /// <summary>Adds hours to a code (an entry is made when missing).</summary>
    public void OptellenUren(string ulnCde, double uren)
    {
        var u = GeefUurloon(ulnCde);
        if (u == null) m_Vzl.Add(new BUurloonC(ulnCde, uren));
        else u._TotUur += uren;
    }

    public void UrenWissen()
    {
        foreach (var u in m_Vzl) u._TotUur = 0;
    }
}
