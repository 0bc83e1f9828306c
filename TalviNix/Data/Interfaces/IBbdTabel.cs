using TalviNix.BL;
using TalviNix.BL.Brink;

namespace TalviNix.Data.Interfaces;

/// <summary>
/// De tabel met het begrotingsblad (secties en functies) van een begroting.
/// </summary>
public interface IBbdTabel
{
    void Legen();

    int AantalRecords();

    IReadOnlyCollection<BBegrotingBladSectie> LeesBegrotingBladSecties();

    void SchrijfBegrotingBladSectie(BBegrotingBladSectie sectie);

    void Sluiten();
}
