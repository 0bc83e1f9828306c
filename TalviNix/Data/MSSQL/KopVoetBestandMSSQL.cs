using System.Data;
using TalviNix.BL.Brink;
using TalviNix.Configuratie;
using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Extensions;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL.Interfaces;
using TalviNix.Data.MSSQL.Models;
using TalviNix.Data.Properties;
using TalviNix.DependencyConfiguration;
using Microsoft.EntityFrameworkCore;

namespace TalviNix.Data.MSSQL;

/// <summary>
/// Brink Bestandsbeheer van de kvb tabel.
/// </summary>
public sealed class KopVoetBestandMSSQL : IKopVoetBestand
{
    /// <summary>
    /// Voorkeur extensie voor nieuwe kvb's.
    /// </summary>
    public const string c_Extensie = ".xtk";
    private readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();
    private readonly IFileUtilities _fileUtilities = IoC.Resolve<IFileUtilities>();
    private readonly IBrinkDatabaseFactoryProvider _brinkDatabaseFactoryProvider = IoC.Resolve<IBrinkDatabaseFactoryProvider>();
    private readonly ISqlHelper _sqlHelper = IoC.Resolve<ISqlHelper>();

    /// <inheritdoc />
    public bool IsFileBased => false;

    /// <inheritdoc />
    public bool IsBestandInGebruik(string bestandsNaam)
    {
        // kvb in MSSQL in this Context always false
        return false;
    }

    /// <summary>
    /// geef bestand
    /// </summary>
    /// <param name="naam">bestand of map zonder extensie</param>
    public string MaakBestandsNaam(string naam)
    {
        // A missing kvb directory falls back to an empty string, and MaakBestand ignores it
        // anyway.
        return MaakBestand(_lanraVan.GetLocation(ApplicationLocation.Standaardbestanden) ?? string.Empty, naam);
    }

    /// <summary>
    /// Maak een volledig pad bestand
    /// </summary>
    /// <param name="directory"></param>
    /// <param name="naam"></param>
    /// <returns></returns>
    public string MaakBestand(string directory, string naam)
    {
        // Both arguments are ignored: every call returns the location built from "STD", so the
        // result never depends on the directory or name passed in.
        return _brinkDatabaseFactoryProvider.CreateLocation(@"STD", true, ConfiguratieHelper.DefaultDatabaseType);
    }

    /// <summary>
    /// Maak en vul Directory lijst object
    /// </summary>
    /// <returns>kvb bestandenlijst</returns>
    public IDirectoryLijst MaakDirectoryLijst()
    {
        return MaakDirectoryLijst(_lanraVan.GetLocation(ApplicationLocation.Standaardbestanden) ?? string.Empty);
    }
    /// <summary>
    /// Maak en vul Directory lijst object
    /// </summary>
    /// <param name="directory">De kvb directory</param>
    /// <returns>kvb bestandenlijst</returns>
    public IDirectoryLijst MaakDirectoryLijst(string directory)
    {
        var db = IoC.Resolve<TalviNixContext>();
        var directoryLijst = new BestandenLijst(directory);

        // This is the same instance as directoryLijst, so adding names through it fills the list
        // that is returned.
        var directoryLijstMssql = directoryLijst;
        var directoryLijstLocal = new List<string>();

        // Only rows whose table type is "kvb" are listed; Distinct makes one entry per template
        // name, however many rows a template has.
        directoryLijstLocal.AddRange(db.Sjb.AsNoTracking().Where(sjb => sjb.Tblsrt == @"kvb")
            .Select(sjb => sjb.Tblnme)
            .Distinct());
        directoryLijstMssql.BestandenToevoegen(directoryLijstLocal);

        return directoryLijst;
    }

    /// <summary>
    /// Maak een nieuw kvb bestand.
    /// Verzorgt tevens het aanmaken van de bestandsdirectories.
    /// </summary>
    /// <param name="directory">De directory waarin nieuw bestand mag worden aangemaakt.</param>
    /// <returns>De volledige bestandsNaam van het nieuw aangemaakt kvb bestand.</returns>
    public string MaakNieuwBestand(string directory)
    {
        // The name is built for the ".xtk" preference extension and then passed to
        // MaakUniekNieuwBestand, which gets the last say on the final name.
        var bestandsNaam = _brinkDatabaseFactoryProvider.CreateLocation(c_Extensie, true, ConfiguratieHelper.DefaultDatabaseType);
        return _fileUtilities.MaakUniekNieuwBestand(directory, DataResources.kopvoet, bestandsNaam);
    }

    /// <summary>
    /// Verander de naam van een kvb
    /// </summary>
    public void Hernoemen(string oudeNaam, string nieuweNaam)
    {
        using (var transactionScope = new BrinkTransactionScope())
        {
            // Both names are capped at 20 characters by the parameter size, so longer names reach
            // the procedure shortened.
            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("hernoemKVB")
            .MetParameter("@src", SqlDbType.NVarChar, 20, oudeNaam)
            .MetParameter("@dst", SqlDbType.NVarChar, 20, nieuweNaam)
            .Build());

            // The rename is kept only when Complete is reached; an exception from the procedure
            // leaves the scope uncompleted.
            transactionScope.Complete();
        }
    }

    /// <summary>
    ///  Verwijder een bestand, <paramref name="bestand"/> moet de volledig bestandsnaam bevatten.<br/>
    ///  <param name="bestand"></param> de volledige bestandsnaam van het te verwijderen bestand.
    /// </summary>
    public void Verwijderen(string bestand)
    {
        using (var transactionScope = new BrinkTransactionScope())
        {
            // The full file name may be up to 80 characters, four times the rename limit.
            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("verwijderKVB")
            .MetParameter("@bst", SqlDbType.NVarChar, 80, bestand)
            .Build());

            transactionScope.Complete();
        }
    }
}
