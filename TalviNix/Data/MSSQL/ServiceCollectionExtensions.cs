/*
 * Registers the SQL Server implementations of the data layer's services and returns the same
 * collection so calls can be chained. The database context is transient, and each time it is built
 * it reads its connection string through the static IoC container. Store-specific factories are
 * keyed singletons, while several unkeyed services are registered through LazyProxy. The shared
 * helper services use TryAdd, so any registration made earlier for the same interface is kept.
 */
using System.CodeDom.Compiler;
using TalviNix.Business.Interfaces;
using TalviNix.BL;
using TalviNix.Configuratie.Extensions;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL.Interfaces;
using TalviNix.Data.MSSQL.Models;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using LazyProxy.ServiceProvider;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace TalviNix.Data.MSSQL;

public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Registers the SQL Server data layer. Keyed registrations use BrinkDatabaseType.MicrosoftSqlServer,
    /// so consumers must resolve them with that key rather than as plain services.
    /// </summary>
    public static IServiceCollection RegisterMSSQLDependencies(this IServiceCollection serviceCollection)
    {
        // Both the context and its options are transient, so every resolve builds a new
        // TalviNixContext and runs this options lambda again, reading the connection string
        // afresh.
        serviceCollection.AddDbContext<TalviNixContext>(options =>
            {
                // This goes through the static container rather than the service provider, so IoC
                // must be set up before the first context is resolved.
                var lanraVan = IoC.Resolve<ILanraVan>();
                // Pins the migrations history table to the dbo schema, so migration state is
                // looked up there whatever the user's default schema is.
                options.UseSqlServer(lanraVan.GeefConnectionString(),
                    x => x.MigrationsHistoryTable("__EFMigrationsHistory", "dbo"));
            },
            ServiceLifetime.Transient,
            ServiceLifetime.Transient
        );
        serviceCollection.AddSingleton<ISqlHelper, SqlHelper>();
        // BegrotingMSSQLServer keeps the users of the documents it read in the memory cache.
        serviceCollection.AddMemoryCache();
        // LazyProxy registers a proxy, and DbMigrator itself is only constructed when a member is
        // first called.
        serviceCollection.AddLazySingleton<IDbMigrator, DbMigrator>();

        serviceCollection.AddKeyedSingleton<IBrinkDatabaseFactory, BrinkDatabaseFactoryMSSQLServer>(
            BrinkDatabaseType.MicrosoftSqlServer);
        serviceCollection.AddKeyedSingleton<IBegrotingDbFactory, BegrotingDbFactoryMSSQLServer>(
            BrinkDatabaseType.MicrosoftSqlServer);
        serviceCollection.AddKeyedSingleton<IMap, MapServer>(BrinkDatabaseType.MicrosoftSqlServer);
        serviceCollection.AddKeyedSingleton<IMeetstaatDbFactory, MeetstaatDbFactoryMSSQLServer>(
            BrinkDatabaseType.MicrosoftSqlServer);
        serviceCollection.AddKeyedSingleton<IMeetstaatModelDbFactory, MeetstaatModelDbFactoryMSSQLServer>(
            BrinkDatabaseType.MicrosoftSqlServer);
        serviceCollection.AddKeyedSingleton<IMetingDbFactory, MetingDbFactoryMSSQLServer>(
            BrinkDatabaseType.MicrosoftSqlServer);
        serviceCollection.AddKeyedSingleton<IValutaDbFactory, ValutaDbFactoryMSSQLServer>(
            BrinkDatabaseType.MicrosoftSqlServer);
        serviceCollection.AddKeyedSingleton<ITabelOpmaakDbFactory, TabelOpmaakDbFactoryMSSQLServer>(
            BrinkDatabaseType.MicrosoftSqlServer);
        serviceCollection.AddKeyedSingleton<ICodeLijstDb, CodeLijstMSSQL>(BrinkDatabaseType.MicrosoftSqlServer);
        // Unlike the other keyed registrations this one is transient, so each keyed resolve
        // returns a new KopVoetBestandMSSQL.
        serviceCollection.AddKeyedTransient<IKopVoetBestand, KopVoetBestandMSSQL>(BrinkDatabaseType.MicrosoftSqlServer);

        // These are unkeyed, so they resolve as plain services; a later plain Add for the same
        // interface from another store would win on single resolves.
        serviceCollection.AddLazySingleton<IProjectFactory, ProjectFactoryMSSQLServer>();
        serviceCollection.AddLazySingleton<IServerMap, ServerMapMSSQLServer>();

        serviceCollection.AddLazySingleton<IAutorisatieDB, AutorisatieDb>();
        serviceCollection.AddLazySingleton<IAutorisatieClient, Business.AutorisatieClient>();
        serviceCollection.AddLazySingleton<IOfferteVergelijkDbMSSQLServer, OfferteVergelijkDbMSSQLServer>();
        serviceCollection.AddLazySingleton<IBrinkDatabase, BrinkDatabaseMSSQLServer>();

        // The data layer's own services this layer resolves (opening estimates, tail-sheet line
        // kinds, measurement-sheet models, file names, locations of new databases); TryAdd,
        // because the other stores resolve the same ones.
        serviceCollection.TryAddSingleton<IBegrotingFactory, BegrotingFactory>();
        serviceCollection.TryAddSingleton<ITradDatabase, TradDatabase>();
        serviceCollection.TryAddSingleton<IMeetstaatModelDbMaker, MeetstaatModelDbMaker>();
        serviceCollection.TryAddSingleton<IFileUtilities, FileUtilities>();
        serviceCollection.TryAddSingleton<IBrinkDatabaseFactoryProvider, BrinkDatabaseFactoryProvider>();
        return serviceCollection;
    }
}
