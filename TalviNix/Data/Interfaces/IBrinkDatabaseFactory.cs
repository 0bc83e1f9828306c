namespace TalviNix.Data.Interfaces;

/// <summary>
/// Maakt de database-objecten van één databasetype; geregistreerd per BrinkDatabaseType.
/// </summary>
public interface IBrinkDatabaseFactory
{
    /// <summary>
    /// Een database op de gegeven locatie (voor bestanden het volledige pad).
    /// </summary>
    IBrinkDatabase CreateBrinkDatabase(string? location, bool zipFormat = false);

    /// <summary>
    /// De databases in een map die aan wildcard + extensie voldoen.
    /// </summary>
    IList<IBrinkDatabase> CreateBrinkDatabases(string directory, string wildcard, string extensie, bool zipFormat);

    /// <summary>
    /// De lokale database (codes, valuta, afbeeldingen) op de gegeven locatie.
    /// </summary>
    IBrinkDatabase? CreateLocalDatabase(string location);
}
