using TalviNix.BL.Brink;
using TalviNix.Interfaces;

namespace TalviNix.Data.Interfaces;

/// <summary>
/// Kiest de database-factory bij een locatie of bestandsnaam en bepaalt waar nieuwe databases komen.
/// </summary>
public interface IBrinkDatabaseFactoryProvider
{
    /// <summary>
    /// De database van een bestaand bestand, met de factory die bij de extensie hoort.
    /// </summary>
    IBrinkDatabase CreateBrinkDatabase(string bestand, bool modusWrite, bool regardNonBrinkDatabaseAsOpen);

    /// <summary>
    /// De locatie van een (nieuwe) database voor het gegeven databasetype.
    /// </summary>
    string CreateLocation(string naam, bool createEmpty, BrinkDatabaseType databaseType);

    /// <summary>
    /// Waar de begrotingen staan: in bestanden of in SQL Server.
    /// </summary>
    ELocatieType LocatieType(bool begroting);
}
