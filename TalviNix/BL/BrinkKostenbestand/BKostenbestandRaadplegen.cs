using TalviNix.BL.Brink;
using TalviNix.Data.Kostenbestand;
using TalviNix.Data.Kostenbestand.Models;

namespace TalviNix.BL.BrinkKostenbestand;

/// <summary>
/// Consulting the online cost databases through <see cref="IKostenModel"/>. The licensed modules
/// set which kinds (new build, maintenance) are consulted; an estimate's cost database is looked up
/// among the available ones of those kinds, as the version it names or, with "always latest
/// version", the newest version of the same cost database whose price level is not after the year.
/// </summary>
public class BKostenbestandRaadplegen : IKostenbestandRaadplegen
{
    private readonly IKostenModel m_KostenModel;
    private EKenmerk[] m_Kenmerken = [EKenmerk.NieuwBouw, EKenmerk.Onderhoud];

    public BKostenbestandRaadplegen(IKostenModel kostenModel)
    {
        m_KostenModel = kostenModel;
    }

    public void ZetKostenbestandKenmerkOpNieuwBouw()
    {
        m_Kenmerken = [EKenmerk.NieuwBouw];
    }

    public void ZetKostenbestandKenmerkOpOnderhoud()
    {
        m_Kenmerken = [EKenmerk.Onderhoud];
    }

    public void ZetKostenbestandKenmerkOpOnderhoudEnNieuwBouw()
    {
        m_Kenmerken = [EKenmerk.NieuwBouw, EKenmerk.Onderhoud];
    }

    /// <summary>
    /// Null when the estimate's cost database is not (or no longer) among the available ones of the
    /// consulted kinds. Read errors of the cost database service propagate
    /// (<see cref="KostenbestandException"/>, <see cref="UnauthorizedAccessException"/>).
    /// </summary>
    public BBrinkKostenbestandEigenschappen LeesTegebruikenKostenBestand(BBrinkKostenbestandEigenschappen kostenbestandEigenschappen, int jaar)
    {
        var beschikbaar = m_KostenModel.KostenBestandenLezen()
            .Where(kb => m_Kenmerken.Contains(kb.kenmerk) && kb.mutatieStatus == EMutatieStatus.Beschikbaar)
            .ToList();

        var huidig = beschikbaar.FirstOrDefault(kb => kb.id == kostenbestandEigenschappen._KostenbestandId);
        var naam = huidig?.naam ?? kostenbestandEigenschappen._Naam;
        var kostenbestand = huidig;
        if (kostenbestandEigenschappen._AltijdLaatsteVersie)
        {
            kostenbestand = beschikbaar
                .Where(kb => kb.naam == naam && (huidig == null || kb.kenmerk == huidig.kenmerk) && kb.peildatum.Year <= jaar)
                .OrderByDescending(kb => kb.peildatum)
                .ThenByDescending(kb => kb.wijzigdatum)
                .FirstOrDefault() ?? huidig;
        }

        if (kostenbestand == null)
            return null;

        return new BBrinkKostenbestandEigenschappen(kostenbestandEigenschappen._Identificatie, kostenbestandEigenschappen._Onderhoud)
        {
            _KostenbestandId = kostenbestand.id,
            _Naam = kostenbestand.naam,
            _Peildatum = kostenbestand.peildatum,
            _Wijzigdatum = kostenbestand.wijzigdatum,
        };
    }
}
