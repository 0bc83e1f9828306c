using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace TalviNix.Data;

/// <summary>
/// The designer, snapshot and migration files were written for EF Core 8; this program runs on
/// EF Core 3.1, the last version for .NET Framework. These members give the newer calls they use
/// what EF Core 3.1 has for them, and do nothing where EF Core 3.1 has no such notion. The
/// namespace TalviNix.Data encloses the namespaces of all their callers (001 and 004).
/// </summary>
public static class EfCoreCompatibilityExtensions
{
    /// <summary>
    /// EF Core 3.1 has no navigation builder: the relationships that HasOne/WithMany declare already
    /// hold the navigations, so there is nothing left to configure.
    /// </summary>
    public static EntityTypeBuilder Navigation(this EntityTypeBuilder builder, string navigationName) => builder;

    /// <summary>EF Core 3.1 names an index in the database with HasName.</summary>
    public static IndexBuilder HasDatabaseName(this IndexBuilder builder, string name) => builder.HasName(name);

    /// <summary>An index with a name: in EF Core 3.1 the name is the index's database name.</summary>
    public static IndexBuilder HasIndex(this EntityTypeBuilder builder, string[] propertyNames, string name) =>
        builder.HasIndex(propertyNames).HasName(name);

    /// <summary>Table per hierarchy is the only inheritance mapping of EF Core 3.1, so it is already in force.</summary>
    public static EntityTypeBuilder UseTphMappingStrategy(this EntityTypeBuilder builder) => builder;

    /// <summary>
    /// EF Core 3.1 has no table-per-type mapping. The budget file's regel tables are mapped at run
    /// time by the SQLite layer (SqliteModelCustomizer); a migration's model needs nothing here.
    /// </summary>
    public static EntityTypeBuilder UseTptMappingStrategy(this EntityTypeBuilder builder) => builder;

    /// <summary>The connection string of the context's connection.</summary>
    public static string? GetConnectionString(this DatabaseFacade database) =>
        database.GetDbConnection().ConnectionString;

    /// <summary>
    /// The data models' migrations record most of their plain <c>string</c> properties as optional:
    /// the models were not compiled with nullable annotations. With the annotations of this build,
    /// EF Core would take each for required and fail to read a row where it is empty. Properties that
    /// only that convention made required are optional again; a column the database holds as NOT
    /// NULL still refuses an empty value.
    /// </summary>
    public static void MakeUnannotatedReferencesOptional(this ModelBuilder modelBuilder)
    {
        foreach (var property in modelBuilder.Model.GetEntityTypes().SelectMany(e => e.GetDeclaredProperties()).ToList())
        {
            if (!property.ClrType.IsValueType && !property.IsNullable && !property.IsShadowProperty() && !property.IsKey() && !property.IsForeignKey()
                && ((IConventionProperty)property).GetIsNullableConfigurationSource() == ConfigurationSource.Convention)
            {
                property.IsNullable = true;
            }
        }
    }

    extension(SqliteConnectionStringBuilder builder)
    {
        /// <summary>
        /// Microsoft.Data.Sqlite 3.1 has no connection pool: every connection closes its file when
        /// it is closed, so there is nothing to switch.
        /// </summary>
        public bool Pooling
        {
            get => false;
            set { }
        }
    }
}
