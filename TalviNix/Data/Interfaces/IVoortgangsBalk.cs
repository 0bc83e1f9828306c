namespace TalviNix.Data.Interfaces;

/// <summary>
/// De voortgangsbalk die langdurige database-bewerkingen tonen.
/// </summary>
public interface IVoortgangsBalk
{
    void ZetAantalenMsg(int minimum, int maximum, string melding);

    void ZetAantalenMsg(int minimum, int maximum, string melding, bool onbekendAantal, int verwachtAantal);

    void Perc(int waarde);

    void ZetVoortgangsBalkOpNul();
}
