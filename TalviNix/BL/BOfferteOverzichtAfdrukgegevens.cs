using System;
using System.Collections.Generic;
using System.Linq;
using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>
/// What printing the quote overview of a project needs: the overview table, the chosen layout and
/// header/footer file, whether the uncovered total is printed, and the project's values for the
/// header/footer variables. The choices are kept for the next print in this session.
/// </summary>
public class BOfferteOverzichtAfdrukgegevens
{
    private static string? s_Kopvoetbestand;
    private static bool s_NietGedektTotaalregel;

    private readonly BProject m_Project;

    public BOfferteOverzichtAfdrukgegevens(BProject project)
    {
        m_Project = project;
        _OverzichtTabel = new BOfferteOverzichtTabel();
        _PrintTabel = _OverzichtTabel;
        _Kopvoetbestand = s_Kopvoetbestand;
        _NietGedektTotaalregel = s_NietGedektTotaalregel;
    }

    public BOfferteOverzichtTabel _OverzichtTabel { get; }

    /// <summary>The table printed (the overview as it is when MaakPrintTabel ran).</summary>
    public BOfferteOverzichtTabel _PrintTabel { get; private set; }

    public IList<BOpmaakSjabloon>? _OpmaakSjablonen { get; set; }

    public IDirectoryLijst? _Kopvoetbestanden { get; set; }

    public string? _Kopvoetbestand { get; set; }

    /// <summary>Whether a layout other than the grid's is printed.</summary>
    public bool _AndereOpmaak { get; set; }

    public string _OpmaakNaam { get; private set; } = string.Empty;

    /// <summary>Whether a line with the total not covered by quotes is printed.</summary>
    public bool _NietGedektTotaalregel { get; set; }

    public void HuidigeOpmaakNaam(string naam) => _OpmaakNaam = naam ?? string.Empty;

    public void AndereOpmaak(string naam)
    {
        _AndereOpmaak = !string.IsNullOrEmpty(naam);
        if (_AndereOpmaak) _OpmaakNaam = naam;
    }

    /// <summary>The names of the header/footer files to choose from.</summary>
    public string[] GeefKopvoetbestanden()
    {
        if (_Kopvoetbestanden == null) return Array.Empty<string>();
        return Enumerable.Range(0, _Kopvoetbestanden.Aantal()).Select(_Kopvoetbestanden.Naam).ToArray();
    }

    public void MaakPrintTabel()
    {
        _OverzichtTabel.VulRegelLijst();
        _PrintTabel = _OverzichtTabel;
    }

    /// <summary>Amounts of a part without an accepted quote are printed between brackets.</summary>
    public bool MarkeerWaarde(int tabelKolomNr, int rijNr) =>
        (BOfferteOverzichtTabel.EKolom)tabelKolomNr is BOfferteOverzichtTabel.EKolom.LaagsteTotaal or BOfferteOverzichtTabel.EKolom.Verschil
        && _PrintTabel.GeefOnderdeel(rijNr) is { _OfferteIndicatie: false };

    /// <summary>The project's value of a header/footer variable; empty for a variable it does not know.</summary>
    public string VertaalKopVoetWaarde(string variabele) => BOfferteAfdrukVariabelen.Vertaal(m_Project, variabele);

    public void BewaarPrintOpties()
    {
        s_Kopvoetbestand = _Kopvoetbestand;
        s_NietGedektTotaalregel = _NietGedektTotaalregel;
    }
}
