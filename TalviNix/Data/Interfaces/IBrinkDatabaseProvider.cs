using TalviNix.Data.MSSQL.Interfaces;

namespace TalviNix.Data.Interfaces;

/// <summary>
/// Geeft per databasenaam één SQL Server-database-object.
/// </summary>
public interface IBrinkDatabaseProvider
{
    IServiceProvider ServiceProvider { get; }

    IBrinkDatabaseMSSQLServer GetInstance(string? name = null);
}
