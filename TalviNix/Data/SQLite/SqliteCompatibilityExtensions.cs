using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Sqlite.Infrastructure.Internal;
using Microsoft.EntityFrameworkCore.Update;

#pragma warning disable EF1001 // SqliteOptionsExtension holds the connection string UseSqlite was given

namespace TalviNix.Data.SQLite;

/// <summary>
/// The SQLite contexts were written for EF Core 8 on the e_sqlite3 library; here they run on EF Core
/// 3.1 and the system's SQLite library.
/// </summary>
public static class SqliteCompatibilityExtensions
{
    /// <summary>
    /// Called from the contexts' OnConfiguring, after UseSqlite: foreign keys are enforced, as
    /// e_sqlite3 does by default; migrations rebuild the tables EF Core 3.1 cannot alter; the
    /// estimate lines' table-per-type tables are mapped through a view; new rows are written in the
    /// order they were added.
    /// </summary>
    public static DbContextOptionsBuilder UseSqliteCompatibility(this DbContextOptionsBuilder optionsBuilder)
    {
        var sqlite = optionsBuilder.Options.FindExtension<SqliteOptionsExtension>();
        if (sqlite?.ConnectionString != null)
        {
            var connectionString = new SqliteConnectionStringBuilder(sqlite.ConnectionString) { ForeignKeys = true }.ToString();
            ((IDbContextOptionsBuilderInfrastructure)optionsBuilder).AddOrUpdateExtension(
                (SqliteOptionsExtension)sqlite.WithConnectionString(connectionString));
        }

        return optionsBuilder
            .ReplaceService<IMigrationsSqlGenerator, SqliteRebuildingMigrationsSqlGenerator>()
            .ReplaceService<IModelCustomizer, SqliteModelCustomizer>()
            .ReplaceService<IUpdateSqlGenerator, TablePerTypeUpdateSqlGenerator>()
            .ReplaceService<IComparer<ModificationCommand>, InsertOrderModificationCommandComparer>()
            .AddInterceptors(TablePerTypeViewInterceptor.Instance);
    }
}
