using System.IO;
using TalviNix.BL.Brink;
using TalviNix.Configuratie;
using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Data.Exceptions;
using TalviNix.Data.FoxPro;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;

namespace TalviNix.Data;

/// <summary>
/// Kiest bij een bestand de database-factory die bij de extensie hoort en bepaalt de locatie van
/// een database per databasetype: in SQL Server heet een database naar haar naam, bij bestanden is
/// het een pad; de standaarddatabase ("STD") staat in de map van de standaardbestanden.
/// </summary>
public class BrinkDatabaseFactoryProvider : IBrinkDatabaseFactoryProvider
{
    public IBrinkDatabase CreateBrinkDatabase(string bestand, bool modusWrite, bool regardNonBrinkDatabaseAsOpen)
    {
        string extensie = Path.GetExtension(bestand);
        var databaseType = string.Equals(extensie, BrinkDatabaseFoxPro.c_Extensie, StringComparison.OrdinalIgnoreCase)
            ? BrinkDatabaseType.Xtbf
            : BrinkDatabaseType.FileBased;

        // Een bestand met een extensie die niet als database geopend mag worden is geen database
        // van het programma; alleen wie dat vraagt krijgt het als (bestands)database.
        if (databaseType == BrinkDatabaseType.FileBased && !BrinkDatabase.MagExtensie(extensie) && !regardNonBrinkDatabaseAsOpen)
        {
            throw new OnbekendDatabaseTypeException(bestand);
        }

        var database = IoC.Resolve<IBrinkDatabaseFactory>(databaseType).CreateBrinkDatabase(bestand, true);
        database.ZetAlleenLezen(!modusWrite);
        return database;
    }

    public string CreateLocation(string naam, bool createEmpty, BrinkDatabaseType databaseType)
    {
        // In SQL Server heet een database naar haar naam.
        if (GeefLocatieType(databaseType) == ELocatieType.Tabel)
        {
            return naam;
        }

        // Bij bestanden is de locatie het pad zelf (een losse extensie, ".xtk", blijft de extensie
        // die nieuwe bestanden van die soort krijgen).
        bool standaard = string.Equals(naam, BrinkDatabase.s_StdDatabase, StringComparison.OrdinalIgnoreCase);
        string locatie = standaard
            ? IoC.Resolve<ILanraVan>().GetLocation(ApplicationLocation.Standaardbestanden) ?? string.Empty
            : naam;

        // De map waarin de database komt wordt (leeg) aangemaakt als ze er nog niet is.
        string map = standaard ? locatie : Path.GetDirectoryName(locatie) ?? string.Empty;
        if (createEmpty && map.Length > 0 && !Directory.Exists(map))
        {
            Directory.CreateDirectory(map);
        }

        return locatie;
    }

    ELocatieType IBrinkDatabaseFactoryProvider.LocatieType(bool begroting) => LocatieType(begroting);

    /// <summary>
    /// Waar de begrotingen (en de algemene gegevens, die bij hetzelfde databasetype staan) zijn
    /// opgeslagen bij het ingestelde databasetype.
    /// </summary>
    public static ELocatieType LocatieType(bool begroting) => GeefLocatieType(ConfiguratieHelper.DefaultDatabaseType);

    private static ELocatieType GeefLocatieType(BrinkDatabaseType databaseType) => databaseType switch
    {
        BrinkDatabaseType.None => ELocatieType.Onbekend,
        BrinkDatabaseType.MicrosoftSqlServer or BrinkDatabaseType.MSSQLViaIbDatabase => ELocatieType.Tabel,
        _ => ELocatieType.Document,
    };
}
