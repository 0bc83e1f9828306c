using System.Collections.Generic;
using System.Linq;
using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>
/// The collection posts of an element, one per collection code.
/// </summary>
public class BVerzamelpostVzl
{
    private readonly List<BVerzamelpost> m_Vzl = new();

    public IList<BVerzamelpost> _Vzl => m_Vzl;

    /// <summary>Adds a post; a post with the same code is replaced.</summary>
    public void ToevoegenVerzamelpost(BVerzamelpost verzamelpost)
    {
        m_Vzl.RemoveAll(v => v._Id == verzamelpost._Id);
        m_Vzl.Add(verzamelpost);
    }

    public BVerzamelpost? GeefVerzamelpost(string id) => m_Vzl.FirstOrDefault(v => v._Id == id);

    public void Wissen() => m_Vzl.Clear();

    /// <summary>Adds the amounts and hours of a cost item to the post of its code (made when missing).</summary>
    public void Optellen(string id, BXtoKst bedragen, double uren, int valutaId, IList<BValutaDeco>? valutaVzl)
    {
        var vzp = GeefVerzamelpost(id);
        if (vzp == null)
        {
            vzp = new BVerzamelpost(id, false, 0.0, new BXtoKst(valutaId, valutaVzl));
            m_Vzl.Add(vzp);
        }
        vzp._XtoKst.Optellen(bedragen);
        vzp._TotUur += uren;
    }

    /// <summary>The sum of all posts of the element.</summary>
    public BXtoKst GeefSBVBdr(IList<BValutaDeco>? valutaVzl)
    {
        int valuta = m_Vzl.Count > 0 ? m_Vzl[0]._XtoKst._Valuta : 0;
        var som = new BXtoKst(valuta, valutaVzl);
        foreach (var vzp in m_Vzl) som.Optellen(vzp._XtoKst);
        return som;
    }
}
