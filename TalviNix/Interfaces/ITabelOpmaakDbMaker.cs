using TalviNix.Data.Interfaces;

namespace TalviNix.Interfaces;

/// <summary>
/// Maakt de opslag van tabelopmaken bij het databasetype.
/// </summary>
public interface ITabelOpmaakDbMaker
{
    /// <summary>De algemene opmaken van het ingestelde databasetype.</summary>
    ITabelOpmaakDb MaakTabelOpmaakDb();

    /// <summary>De opmaken in de gegeven database.</summary>
    ITabelOpmaakDb MaakTabelOpmaakDb(IBrinkDatabase database);

    /// <summary>De opmaken in de database op de locatie.</summary>
    ITabelOpmaakDb MaakTabelOpmaakDb(string locatie, bool zipFormaat, BrinkDatabaseType databaseType);
}
