/*
 * Compares and sets the company database. The current one is the connection string from LanraVan,
 * matched on server and database name with case ignored. Setting a database stores its connection
 * string in the Company scope under the database name, selects that name, sets the type to SQL
 * Server, and then saves the central settings.
 */
using LanraVan.Interfaces;
using Microsoft.Data.SqlClient;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Interfaces;

namespace TalviNix.Business.ConnectionStrings;

/// <summary>
/// Keeps the company database in the Company settings: a named connection string (named after the
/// database) chosen as DatabaseVerbindingsnaam, with SQL Server as database type.
/// </summary>
public class BeheerBedrijfsdatabase : IBeheerBedrijfsdatabase
{
    private readonly ILanraVanManager _lanraVanManager;

    public BeheerBedrijfsdatabase(ILanraVanManager lanraVanManager)
    {
        _lanraVanManager = lanraVanManager;
    }

    public bool IsHuidigeBedrijfsdatabase(string connectionString)
    {
        // Only server and database are compared, so strings that differ only in login or other
        // options count as the same database.
        var gegeven = new SqlConnectionStringBuilder(connectionString);
        return IsHuidigeBedrijfsdatabase(gegeven.DataSource, gegeven.InitialCatalog);
    }

    public bool IsHuidigeBedrijfsdatabase(string server, string database)
    {
        var huidige = _lanraVanManager.LanraVan.GeefConnectionString();
        // With no current connection string, nothing matches.
        if (string.IsNullOrEmpty(huidige))
        {
            return false;
        }

        var builder = new SqlConnectionStringBuilder(huidige);
        return string.Equals(builder.DataSource, server, StringComparison.OrdinalIgnoreCase)
               && string.Equals(builder.InitialCatalog, database, StringComparison.OrdinalIgnoreCase);
    }

    public bool InstellenHuidigeBedrijfsdatabase(string connectionString)
    {
        // A connection string without an Initial Catalog is refused, because the database name is
        // the key it is stored under.
        var naam = new SqlConnectionStringBuilder(connectionString).InitialCatalog;
        if (string.IsNullOrEmpty(naam))
        {
            return false;
        }

        var company = (ILanraVan)_lanraVanManager.ConfigurationManager.Configurations[ConfigurationScope.Company];
        // AddOrUpdate overwrites an entry with the same name, so choosing the same database again
        // replaces its stored string.
        company.ConnectionStrings.AddOrUpdate(naam, connectionString, ConfigurationScope.Company);
        company.DatabaseVerbindingsnaam.SetValue(naam, ConfigurationScope.Company);
        company.DatabaseType.SetValue(BrinkDatabaseType.MicrosoftSqlServer, ConfigurationScope.Company);
        // All three values are written first and then saved in one step.
        _lanraVanManager.SlaCentraleInstellingenOp();
        return true;
    }

    /// <summary>
    /// Builds a Windows-authentication string: server S and database D give Data Source=S;Initial
    /// Catalog=D;Integrated Security=True. That string is then stored as in the overload above.
    /// </summary>
    public bool InstellenHuidigeBedrijfsdatabase(string server, string database) =>
        InstellenHuidigeBedrijfsdatabase(new SqlConnectionStringBuilder
        {
            DataSource = server,
            InitialCatalog = database,
            IntegratedSecurity = true,
        }.ConnectionString);
}
