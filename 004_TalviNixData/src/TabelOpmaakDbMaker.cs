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
        IBrinkDatabase database = IoC.Resolve<IBrinkDatabaseFactory>(databaseType).CreateBrinkDatabase(locatie, zipFormaat);
        return IoC.Resolve<ITabelOpmaakDbFactory>(databaseType).MaakTabelOpmaakDb(database, new AlgemeneDocIdBepaler());
    }
}
