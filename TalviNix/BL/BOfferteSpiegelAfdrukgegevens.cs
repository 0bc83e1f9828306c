using System;
using System.Collections.Generic;
using System.Linq;
using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>
/// What printing the quote mirror needs: the mirror table of the part being printed (with
/// _AlleOnderdelen every part in turn, VolgendeOnderdeel moving on), the layout, the header/footer
/// file and whether each part starts a new page. The choices are kept for the next print in this
/// session.
/// </summary>
public class BOfferteSpiegelAfdrukgegevens
{
    private static string? s_Kopvoetbestand;
    private static bool s_OnderdeelPerPagina;

    private readonly BProject m_Project;
    private readonly IOfferteOverzicht? m_Overzicht;
    private List<BOnderdeel> m_Onderdelen = new();
    private int m_Index;
    private BOnderdeel? m_Actief;

    public BOfferteSpiegelAfdrukgegevens(BProject project)
    {
        m_Project = project;
        m_Overzicht = TalviNix.DependencyConfiguration.IoC.ServiceProvider?.GetService(typeof(IOfferteOverzicht)) as IOfferteOverzicht;
        _Kopvoetbestand = s_Kopvoetbestand;
        _OnderdeelPerPagina = s_OnderdeelPerPagina;
        Reset();
    }

    /// <summary>Whether all parts are printed (otherwise the active part only).</summary>
    public bool _AlleOnderdelen { get; set; }

    public bool _OnderdeelPerPagina { get; set; }

    public IList<BOpmaakSjabloon>? _OpmaakSjablonen { get; set; }

    public IDirectoryLijst? _Kopvoetbestanden { get; set; }

    public string? _Kopvoetbestand { get; set; }

    public string _OpmaakNaam { get; private set; } = string.Empty;

    /// <summary>The mirror of the part being printed (null when there is no part).</summary>
    public BOfferteSpiegelTabel? _OfferteSpiegelTabel { get; private set; }

    public void HuidigeOpmaakNaam(string naam) => _OpmaakNaam = naam ?? string.Empty;

    /// <summary>Prints the given part (when not all parts are printed).</summary>
    public void ZetActiefOnderdeel(BOnderdeel? onderdeel)
    {
        m_Actief = onderdeel;
        Reset();
    }

    /// <summary>Starts again at the first part to print.</summary>
    public void Reset()
    {
        m_Onderdelen = m_Overzicht?._OnderdeelVzl.Where(o => !o._Verwijderd).ToList() ?? new List<BOnderdeel>();
        m_Index = m_Actief != null && !_AlleOnderdelen ? Math.Max(0, m_Onderdelen.IndexOf(m_Actief)) : 0;
        _OfferteSpiegelTabel = m_Index < m_Onderdelen.Count ? new BOfferteSpiegelTabel(m_Onderdelen[m_Index], m_Overzicht) : new BOfferteSpiegelTabel(null, m_Overzicht);
    }

    /// <summary>Moves to the next part; false when there is none (or only one part is printed).</summary>
    public bool VolgendeOnderdeel()
    {
        if (!_AlleOnderdelen || m_Index + 1 >= m_Onderdelen.Count) return false;
        m_Index++;
        _OfferteSpiegelTabel = new BOfferteSpiegelTabel(m_Onderdelen[m_Index], m_Overzicht);
        return true;
    }

    public string VertaalKopVoetWaarde(string variabele) => BOfferteAfdrukVariabelen.Vertaal(m_Project, variabele);

    public void BewaarPrintOpties()
    {
        s_Kopvoetbestand = _Kopvoetbestand;
        s_OnderdeelPerPagina = _OnderdeelPerPagina;
    }
}
