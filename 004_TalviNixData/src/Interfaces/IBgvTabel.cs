using TalviNix.BL;
using TalviNix.BL.Brink;

namespace TalviNix.Data.Interfaces;

/// <summary>
/// De tabel met de begrotingsgegevens van een begroting.
/// </summary>
public interface IBgvTabel
{
    void Legen();

    int AantalRecords();

    BBegrotingsGegeven LeesBegrotingsGegeven();

    void SchrijfGebruikersGegeven(BGebruikersGegeven ggv);

    void SchrijfBegrotingsGegeven(BBegrotingsGegeven bgv);

    void Sluiten();
}
