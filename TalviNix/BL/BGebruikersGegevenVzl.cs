using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace TalviNix.BL;

/// <summary>
/// The user data of an estimate, ordered per category by line number.
/// </summary>
public class BGebruikersGegevenVzl : IEnumerable<BGebruikersGegeven>
{
    private readonly List<BGebruikersGegeven> m_Vzl = new();

    public int _Aantal => m_Vzl.Count;

    public BGebruikersGegeven? GeefGebruikersGegeven(string naam) =>
        m_Vzl.FirstOrDefault(g => string.Equals(g._Nme.Trim(), naam?.Trim(), System.StringComparison.OrdinalIgnoreCase));

    /// <summary>
    /// The neighbour of line rglnr in the category: the one before it (richting &lt; 0) or after it.
    /// </summary>
    public BGebruikersGegeven? GeefGebruikersGegeven(string cat, int rglnr, int richting)
    {
        var inCategorie = m_Vzl.Where(g => g._Cat == cat);
        return richting < 0
            ? inCategorie.Where(g => g._Rglnr < rglnr).OrderByDescending(g => g._Rglnr).FirstOrDefault()
            : inCategorie.Where(g => g._Rglnr > rglnr).OrderBy(g => g._Rglnr).FirstOrDefault();
    }

    /// <summary>Adds a datum; with vervangen one of the same name is replaced, else kept.</summary>
    public void ToevoegenGebruikersGegeven(BGebruikersGegeven gegeven, bool vervangen)
    {
        var bestaand = GeefGebruikersGegeven(gegeven._Nme);
        if (bestaand != null)
        {
            if (!vervangen) return;
            m_Vzl.Remove(bestaand);
        }
        m_Vzl.Add(gegeven);
        m_Vzl.Sort((a, b) => a._Rglnr.CompareTo(b._Rglnr));
    }

    public bool VerwijderGebruikersGegeven(string naam)
    {
        var gegeven = GeefGebruikersGegeven(naam);
        return gegeven != null && m_Vzl.Remove(gegeven);
    }

    /// <summary>The next free line number in a category.</summary>
    public int VolgendRegelnummer(string cat) => m_Vzl.Where(g => g._Cat == cat).Select(g => g._Rglnr + 1).DefaultIfEmpty(0).Max();

    public IEnumerator<BGebruikersGegeven> GetEnumerator() => m_Vzl.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
