using TalviNix.BL;
using TalviNix.BL.Brink;

namespace TalviNix.Data.Interfaces;

/// <summary>
/// De tabel met de algemene gegevens (begrotings- en gebruikersgegevens) van een begroting.
/// </summary>
public interface IAlgTabel
{
    void Legen();

    int AantalRecords();

    IReadOnlyCollection<BBegrotingsGegeven> LeesBegrotingsGegevens();

    void SchrijfGebruikersGegeven(BGebruikersGegeven ggv);

    void SchrijfBegrotingsGegeven(BBegrotingsGegeven bgv);

    void Sluiten();
}
