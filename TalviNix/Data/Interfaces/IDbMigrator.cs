namespace TalviNix.Data.Interfaces;

/// <summary>
/// Brengt de SQL Server-database naar de laatste versie van het schema.
/// </summary>
public interface IDbMigrator
{
    void TryMigrateDb(string? connectionString = null);
}
