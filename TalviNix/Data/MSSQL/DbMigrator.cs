/*
 * Applies pending Entity Framework Core migrations to a SQL Server database. TryMigrateDb builds a
 * context from the given connection string, or resolves one when none is given. It rejects non-SQL
 * Server providers and, if the database already has tables, reads up to ten Alg rows. Then it
 * migrates. Before calling Migrate it sets static fields on InitialCreate: whether that migration
 * runs, a server type chosen by connection-string patterns, and a configuration flag.
 */
using TalviNix.Configuratie.Interfaces;
using TalviNix.Data.Interfaces;
using TalviNix.Data.Migrations;
using TalviNix.Data.MSSQL.Models;
using TalviNix.DependencyConfiguration;
using LanraVan;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace TalviNix.Data.MSSQL
{
    internal partial class DbMigrator : IDbMigrator
    {
        public void TryMigrateDb(string? connectionString = null)
        {
            TalviNixContext context = CreateContext(connectionString);
            // Runs before migration, so a wrong provider or a failing Alg query throws before any
            // schema change.
            CheckIsCalculerenDatabase(context);
            MigrateDatabase(context);
        }

        private static void CheckIsCalculerenDatabase(TalviNixContext context)
        {
            if (!context.Database.IsSqlServer())
            {
                throw new InvalidOperationException();
            }

            // Both checks guard the query, so a missing or still empty database skips the read.
            // ToList forces it to execute, and its result is discarded.
            if (context.Database.GetService<IRelationalDatabaseCreator>().Exists() && context.Database.GetService<IRelationalDatabaseCreator>().HasTables())
            {
                context.Alg.Take(10).ToList();
            }
        }

        private static void MigrateDatabase(TalviNixContext context)
        {
            IEnumerable<string> pendingMigrationsNames = context.Database.GetPendingMigrations();

            // With nothing pending, no InitialCreate static field is touched.
            if (pendingMigrationsNames.Any())
            {
                ///beide migraties zijn nodig om migratie van old naar new naar new uit te kunnen voeren.
                if (context.Database.GetAppliedMigrations().Contains("20210803084144_AddColumnsForIBnl") &&
                    pendingMigrationsNames.Contains("20000000000000_InitialCreate"))
                {
                    // The field is static, and nothing here sets it back to true, so later calls
                    // in the same process keep it false.
                    InitialCreate.MigratieUitvoeren = false;
                }

                InitialCreate.SqlDatabaseType = GetSqlDatabaseType(context);
                InitialCreate.IsCalculerenVoorBouw = IsCalculerenVoorBouw();

                context.Database.Migrate();
            }
        }

        private static TalviNixContext CreateContext(string? connectionString)
        {
            TalviNixContext context;

            if (connectionString == null)
            {
                context = IoC.Resolve<TalviNixContext>();
            }
            else
            {
                DbContextOptionsBuilder<TalviNixContext> dbContextOptionsBuilder = new();
                var config = IoC.Resolve<ILanraVan>();
                // A null inner value turns sensitive data logging off.
                dbContextOptionsBuilder.EnableSensitiveDataLogging(config.EnableSensitiveDataLogging!.Value.GetValueOrDefault());
                dbContextOptionsBuilder.UseSqlServer(connectionString, x =>
                {
                    // Keeps the migrations history in the default table under the dbo schema.
                    x.MigrationsHistoryTable(HistoryRepository.DefaultTableName, "dbo");
                });
                context = new TalviNixContext(dbContextOptionsBuilder.Options);
            }

            return context;
        }

        /// <summary>
        /// Matches "server=" or "data source=" followed later by .database.windows.net, ignoring
        /// case, e.g. "Server=tcp:x.database.windows.net,1433".
        /// </summary>
        private static Regex AzureDatabaseValidator() => new(".*(server|data source)=.*\\.database\\.windows\\.net.*", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        private static bool IsConnectingToAzureDatabaseServer(TalviNixContext context)
        {
            // A null connection string becomes empty, which matches neither pattern, so the type
            // falls back to SQL.
            return AzureDatabaseValidator().IsMatch(context.Database.GetConnectionString() ?? string.Empty);
        }

        /// <summary>
        /// Only the "data source=" keyword is accepted here, and the host must contain a ".public."
        /// segment before .database.windows.net.
        /// </summary>
        private static Regex AzureManagedDatabaseValidator() => new(".*data source=.*\\.public\\..*\\.database\\.windows\\.net.*", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        private static bool IsConnectionToAzureManagedDatabaseServer(TalviNixContext context)
        {
            return AzureManagedDatabaseValidator().IsMatch(context.Database.GetConnectionString() ?? string.Empty);
        }

        private static InitialCreate.SQLDatabaseTypes GetSqlDatabaseType(TalviNixContext context)
        {
            // Checked first because every managed match also matches the general Azure pattern.
            // "Data Source=a.public.b.database.windows.net" gives AzureManagedSQL,
            // "Server=a.database.windows.net" gives AzureSQL, and "Server=localhost" gives SQL.
            if (IsConnectionToAzureManagedDatabaseServer(context))
            {
                return InitialCreate.SQLDatabaseTypes.AzureManagedSQL;
            }
            else if (IsConnectingToAzureDatabaseServer(context))
            {
                return InitialCreate.SQLDatabaseTypes.AzureSQL;
            }
            else
            {
                return InitialCreate.SQLDatabaseTypes.SQL;
            }
        }

        private static bool IsCalculerenVoorBouw()
        {
            var configuration = IoC.Resolve<ILanraVan>();
            var result = configuration.ApplicatieIsCalculerenVoorBouw.GetValue();
            // A missing configured value counts as true.
            return result.GetValueOrDefault(true);
        }
    }
}
