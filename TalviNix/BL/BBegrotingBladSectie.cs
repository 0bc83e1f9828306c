using System.Collections.Generic;
using System.Linq;

namespace TalviNix.BL;

/// <summary>
/// A section of the tail sheet: its lines in order. The sequence number of a line is its position
/// (0, 1, ...); lines read with gaps in their numbers close up. Section c_TotaalSectieId is the
/// tail of the whole estimate; the other sections belong to an estimate item (their id is the
/// item's element id).
/// </summary>
public class BBegrotingBladSectie
{
    /// <summary>The id of the total section (the tail of the whole estimate).</summary>
    public const int c_TotaalSectieId = -26;

    private readonly List<BBegrotingBladFunctie> m_Functies = new();

    // The sequence numbers the lines were read with, to keep them in order while reading.
    private readonly List<int> m_Volgnummers = new();

    public BBegrotingBladSectie(int sectieId)
    {
        _SectieId = sectieId;
    }

    public int _SectieId { get; }

    /// <summary>The total section is kept also when no estimate items apply.</summary>
    public bool _IsTotaalSectie => _SectieId == c_TotaalSectieId;

    public int _Aantal => m_Functies.Count;

    public IEnumerable<BBegrotingBladFunctie> _Functies => m_Functies;

    /// <summary>The line at a position; null past the end.</summary>
    public BBegrotingBladFunctie? GeefFunctie(int volgnummer) =>
        volgnummer >= 0 && volgnummer < m_Functies.Count ? m_Functies[volgnummer] : null;

    /// <summary>Adds a line as read: ordered by its stored sequence number, replacing one with the same number.</summary>
    public void ToevoegenOpVolgnummer(int volgnummer, BBegrotingBladFunctie functie)
    {
        int i = m_Volgnummers.BinarySearch(volgnummer);
        if (i >= 0)
        {
            m_Functies[i] = functie;
            return;
        }
        i = ~i;
        m_Volgnummers.Insert(i, volgnummer);
        m_Functies.Insert(i, functie);
    }

    public int IndexVan(BBegrotingBladFunctie functie) => m_Functies.IndexOf(functie);

    /// <summary>Inserts a line at a position (clamped to the section).</summary>
    public void Invoegen(int positie, BBegrotingBladFunctie functie)
    {
        positie = System.Math.Max(0, System.Math.Min(positie, m_Functies.Count));
        m_Functies.Insert(positie, functie);
        Hernummeren();
    }

    public void Verwijderen(int positie)
    {
        if (positie < 0 || positie >= m_Functies.Count) return;
        m_Functies.RemoveAt(positie);
        Hernummeren();
    }

    public void Vervangen(int positie, BBegrotingBladFunctie functie)
    {
        if (positie >= 0 && positie < m_Functies.Count) m_Functies[positie] = functie;
    }

    /// <summary>A copy of the section with copies of its lines (for undo).</summary>
    public BBegrotingBladSectie Kopie()
    {
        var kopie = new BBegrotingBladSectie(_SectieId);
        foreach (var f in m_Functies) kopie.Invoegen(kopie._Aantal, f.Kopie());
        return kopie;
    }

    private void Hernummeren()
    {
        m_Volgnummers.Clear();
        m_Volgnummers.AddRange(Enumerable.Range(0, m_Functies.Count));
    }
}
