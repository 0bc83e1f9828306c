using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace TalviNix.BL;

/// <summary>
/// The general data of an estimate, one per name.
/// </summary>
public class BBegrotingsGegevenVzl : IEnumerable<BBegrotingsGegeven>
{
    private readonly List<BBegrotingsGegeven> m_Vzl = new();

    public int _Aantal => m_Vzl.Count;

    public BBegrotingsGegeven? GeefBegrotingsGegeven(string naam) =>
        m_Vzl.FirstOrDefault(g => string.Equals(g._Nme.Trim(), naam?.Trim(), System.StringComparison.OrdinalIgnoreCase));

    /// <summary>Adds a datum; with vervangen an existing one of the same name is replaced, else kept.</summary>
    public void ToevoegenBegrotingsGegeven(BBegrotingsGegeven gegeven, bool vervangen)
    {
        var bestaand = GeefBegrotingsGegeven(gegeven._Nme);
        if (bestaand != null)
        {
            if (!vervangen) return;
            m_Vzl.Remove(bestaand);
        }
        m_Vzl.Add(gegeven);
    }

    /// <summary>The datum of that name, made (empty, with the given type and description) when missing.</summary>
    public BBegrotingsGegeven MaakBegrotingsGegeven(string naam, EGgvTpe tpe, string oms)
    {
        var gegeven = GeefBegrotingsGegeven(naam);
        if (gegeven == null)
        {
            gegeven = new BBegrotingsGegeven(naam, tpe, oms, string.Empty, m_Vzl.Count, 0);
            m_Vzl.Add(gegeven);
        }
        return gegeven;
    }

    /// <summary>Removes the datum of that name; with alleenLeeg only when its value is empty.</summary>
    public bool VerwijderBegrotingsGegeven(string naam, bool alleenLeeg)
    {
        var gegeven = GeefBegrotingsGegeven(naam);
        if (gegeven == null || (alleenLeeg && !string.IsNullOrEmpty(gegeven._Wde))) return false;
        return m_Vzl.Remove(gegeven);
    }

    public IEnumerator<BBegrotingsGegeven> GetEnumerator() => m_Vzl.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
