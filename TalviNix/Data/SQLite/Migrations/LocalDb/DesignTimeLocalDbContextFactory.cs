using TalviNix.Configuratie.Interfaces;
using TalviNix.DependencyConfiguration;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using System;
using System.IO;

namespace TalviNix.Data.SQLite.Migrations.LocalDb
{
    /// <summary>
    /// DesignTime (offline) maken van de database. Wordt gebruikt om te kijken of migraties toegepast kunnen worden.
    /// </summary>
    internal class DesignTimeLocalDbContextFactory : IDesignTimeDbContextFactory<LocalDbContext>
    {
        private readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();

        public LocalDbContext CreateDbContext(string[] args)
        {
            // The database always lives under the user's documents folder, independent of the
            // working directory the tooling is run from.
            var databaseMap = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Ixtavo", "Ixtavo Calculeren voor Bouw", "SQLite");

            //Zorg dat de database map bestaat.
            if (!Directory.Exists(databaseMap))
            {
                // ReadWriteCreate can create the file but not its folder, so the folder must exist
                // before the connection opens.
                Directory.CreateDirectory(databaseMap);
            }

            Console.WriteLine("Path = " + databaseMap);

            // Pooling is off so the file is not held open by a pooled connection after the
            // design-time tooling finishes.
            var connection = new SqliteConnectionStringBuilder

            {
                Mode = SqliteOpenMode.ReadWriteCreate,
                Cache = SqliteCacheMode.Private,
                DataSource = Path.Combine(databaseMap, "LocalDb.db"),
                Pooling = false
            }.ToString();
            
            return CreateWithConnectionString(connection);
        }

        /// <summary>
        /// Initializes an instance of <see cref="LocalDbContext"/>.
        /// </summary>
        /// <param name="connectionString">The connection string to the database.</param>
        private LocalDbContext CreateWithConnectionString(string connectionString)
        {
            var builder = new DbContextOptionsBuilder<LocalDbContext>();
            builder.UseSqlite(connectionString);
            // A null setting falls back to default, which is false, so sensitive data logging
            // stays off unless it is set explicitly.
            builder.EnableSensitiveDataLogging(_lanraVan.EnableSensitiveDataLogging.Value ?? default);

            return new LocalDbContext(builder.Options);
        }
    }
}
