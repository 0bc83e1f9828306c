using System.Collections.Generic;
using System.Linq;

using TalviNix.BL;

namespace TalviNix.UI.Begroting;

/// <summary>
/// Een kortingsgroep van een begroting: de middelen met dezelfde kortingsgroepcode en het
/// kortingspercentage dat voor de groep geldt.
/// </summary>
public class BKortingGroep
{
    /// <summary>
    /// Welk kortingspercentage van de middelen de groep toont en wijzigt: Geen het percentage van
    /// de leverancier, Klant dat van de klant, KlantMateriaal dat van de klant voor de middelen met
    /// een materiaalprijs.
    /// </summary>
    public enum EKortingPercentage
    {
        Geen,
        Klant,
        KlantMateriaal
    }

    private readonly EKortingPercentage m_Soort;

    public BKortingGroep(string code, EKortingPercentage soort, IEnumerable<BMiddel> middelen)
    {
        _Code = code;
        m_Soort = soort;
        _Middelen = middelen.ToList();
        // Het percentage van de groep is dat van haar eerste middel.
        _OrigineelPercentage = _Middelen.Count > 0 ? Percentage(_Middelen[0]) : 0.0;
        _Percentage = _OrigineelPercentage;
    }

    public string _Code { get; }

    public IList<BMiddel> _Middelen { get; }

    public double _OrigineelPercentage { get; }

    public double _Percentage { get; set; }

    public bool _Gewijzigd => _Percentage != _OrigineelPercentage;

    private double Percentage(BMiddel middel) =>
        m_Soort == EKortingPercentage.Geen ? middel._LevKortingPercentage : middel._KltKortingPercentage;

    /// <summary>
    /// Zet het percentage van de groep op haar middelen; geeft het aantal gewijzigde middelen.
    /// </summary>
    public int Verwerken()
    {
        int aantal = 0;
        foreach (BMiddel middel in _Middelen)
        {
            if (Percentage(middel) == _Percentage)
            {
                continue;
            }
            if (m_Soort == EKortingPercentage.Geen)
            {
                middel._LevKortingPercentage = _Percentage;
            }
            else
            {
                middel._KltKortingPercentage = _Percentage;
            }
            middel.Gewijzigd();
            aantal++;
        }
        return aantal;
    }
}
