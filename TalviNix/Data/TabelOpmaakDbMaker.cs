using System.IO;
using TalviNix.Configuratie;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;

namespace TalviNix.Data;

/// <summary>
/// Maakt de opslag van tabelopmaken met de factory die bij het databasetype geregistreerd is.
/// </summary>
public class TabelOpmaakDbMaker : ITabelOpmaakDbMaker
{
    public ITabelOpmaakDb MaakTabelOpmaakDb()
    {
        var databaseType = ConfiguratieHelper.DefaultDatabaseType;
        return IoC.Resolve<ITabelOpmaakDbFactory>(databaseType).MaakTabelOpmaakDb(AlgemeneDatabase.Geef(databaseType), new AlgemeneDocIdBepaler());
    }

    public ITabelOpmaakDb MaakTabelOpmaakDb(IBrinkDatabase database)
    {
        return IoC.Resolve<ITabelOpmaakDbFactory>(database._DatabaseType).MaakTabelOpmaakDb(database, new AlgemeneDocIdBepaler());
    }

    public ITabelOpmaakDb MaakTabelOpmaakDb(string locatie, bool zipFormaat, BrinkDatabaseType databaseType)
    {
        var factory = IoC.Resolve<IBrinkDatabaseFactory>(databaseType);
        // Een map (de locatie van de standaarddatabase, "STD") houdt de algemene opmaken in haar
        // lokale database; een bestand is zelf de database.
        IBrinkDatabase database = (databaseType != BrinkDatabaseType.MicrosoftSqlServer && Directory.Exists(locatie) ? factory.CreateLocalDatabase(locatie) : null)
            ?? factory.CreateBrinkDatabase(locatie, zipFormaat);
        return IoC.Resolve<ITabelOpmaakDbFactory>(databaseType).MaakTabelOpmaakDb(database, new AlgemeneDocIdBepaler());
    }
}
