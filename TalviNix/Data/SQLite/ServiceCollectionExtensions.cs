using TalviNix.Business.Interfaces;
using TalviNix.Data.Interfaces;
using TalviNix.Data.SQLite.Interfaces;
using TalviNix.Interfaces;

using LazyProxy.ServiceProvider;

using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace TalviNix.Data.SQLite
{
    public static class ServiceCollectionExtensions
    {
        #region extension method  RegisterSQLiteDependencies
        /// <summary>
        /// Storage services are keyed by BrinkDatabaseType.FileBased, so consumers must resolve them
        /// with that key. The services registered without a key are the SQLite-specific ones.
        /// </summary>
        public static IServiceCollection RegisterSQLiteDependencies(this IServiceCollection serviceCollection)
        {
            // Lazy registration delays building the database object until it is first used;
            // transient gives every consumer its own instance.
            serviceCollection.AddLazyTransient<IBrinkDatabaseBegroting, BrinkDatabaseBegroting>();

            serviceCollection.AddKeyedSingleton<IBrinkDatabaseFactory, BrinkDatabaseFactorySQLite>( BrinkDatabaseType.FileBased );
            serviceCollection.AddKeyedSingleton<IBegrotingDbFactory, BegrotingDbFactorySQLite>( BrinkDatabaseType.FileBased );
            serviceCollection.AddKeyedSingleton<ICodeLijstDb, CodeLijstSQLite>( BrinkDatabaseType.FileBased );
            serviceCollection.AddKeyedSingleton<IMeetstaatModelDbFactory, MeetstaatModelDbFactorySQLite>( BrinkDatabaseType.FileBased );
            serviceCollection.AddKeyedSingleton<IMetingDbFactory, MetingDbFactorySQLite>( BrinkDatabaseType.FileBased );
            serviceCollection.AddKeyedSingleton<IValutaDbFactory, ValutaDbFactorySQLite>( BrinkDatabaseType.FileBased );
            serviceCollection.AddKeyedSingleton<ITabelOpmaakDbFactory, TabelOpmaakDbFactorySQLite>( BrinkDatabaseType.FileBased );

            serviceCollection.AddKeyedSingleton<IMap, BrinkDirectorySqLite>(BrinkDatabaseType.FileBased);
            
            // Transient, so each resolve gets a separate file object instead of one shared
            // instance.
            serviceCollection.AddKeyedTransient<IKopVoetBestand, KopVoetBestandSQLite>(BrinkDatabaseType.FileBased);

            serviceCollection.AddKeyedSingleton<IFileAvailabilityCache , FileAvailabilityCache >( BrinkDatabaseType.FileBased );
            
            serviceCollection.AddLazyTransient<IBrinkDatabaseLocal, BrinkDatabaseLocal>();
            serviceCollection.AddLazySingleton<IValutaDbSQLite, ValutaDbSQLite>();
            
            serviceCollection.AddSingleton< ILocalDatabaseLocationManager, LocalDatabaseLocationManager >();

            // The data layer's own services this layer resolves (opening estimates by location, the
            // layout and measurement-sheet model stores of a database, tail-sheet line kinds, file
            // names, locations of new databases); TryAdd, because the other stores resolve the same ones.
            serviceCollection.TryAddSingleton<IBegrotingFactory, BegrotingFactory>();
            serviceCollection.TryAddSingleton<ITabelOpmaakDbMaker, TabelOpmaakDbMaker>();
            serviceCollection.TryAddSingleton<IMeetstaatModelDbMaker, MeetstaatModelDbMaker>();
            serviceCollection.TryAddSingleton<ITradDatabase, TradDatabase>();
            serviceCollection.TryAddSingleton<IFileUtilities, FileUtilities>();
            serviceCollection.TryAddSingleton<IBrinkDatabaseFactoryProvider, BrinkDatabaseFactoryProvider>();

            return serviceCollection;
        }
        #endregion extension method  RegisterSQLiteDependencies


    }
}
