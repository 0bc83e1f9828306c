using System.Collections.Generic;

namespace TalviNix.BL;

/// <summary>
/// A section of the tail sheet: its lines by sequence number.
/// </summary>
public class BBegrotingBladSectie
{
    private readonly SortedDictionary<int, BBegrotingBladFunctie> m_Functies = new();

    public BBegrotingBladSectie(int sectieId)
    {
        _SectieId = sectieId;
    }

    public int _SectieId { get; }

    /// <summary>Section 0 is the total section; it is kept also when no estimate items apply.</summary>
    public bool _IsTotaalSectie => _SectieId == 0;

    public int _Aantal => m_Functies.Count;

    public BBegrotingBladFunctie? GeefFunctie(int volgnummer) => m_Functies.TryGetValue(volgnummer, out var f) ? f : null;

    public void ToevoegenOpVolgnummer(int volgnummer, BBegrotingBladFunctie functie) => m_Functies[volgnummer] = functie;

    public IEnumerable<BBegrotingBladFunctie> _Functies => m_Functies.Values;
}
