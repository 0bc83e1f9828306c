using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;

namespace TalviNix.Data;

/// <summary>
/// De database met de algemene gegevens (opmaken, meetstaatmodellen, codes) van een databasetype:
/// bij bestanden de lokale database in de databasemap, bij SQL Server de server.
/// </summary>
internal static class AlgemeneDatabase
{
    public static IBrinkDatabase Geef(BrinkDatabaseType databaseType)
    {
        var factory = IoC.Resolve<IBrinkDatabaseFactory>(databaseType);
        if (databaseType == BrinkDatabaseType.MicrosoftSqlServer)
        {
            return factory.CreateBrinkDatabase(null);
        }

        string locatie = IoC.Resolve<ILanraVan>().GetLocation(ApplicationLocation.Standaardbestanden) ?? string.Empty;
        return factory.CreateLocalDatabase(locatie) ?? factory.CreateBrinkDatabase(locatie);
    }
}
