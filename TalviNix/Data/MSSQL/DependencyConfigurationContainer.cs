/*
 * Maps each SQL Server data-layer interface to its concrete class in a ServiceCollection, so the
 * rest of the application resolves these types through the container. Three registrations are
 * transient and the rest are singletons, one of which forwards to another registration's instance.
 * Register has to run before the provider is built from this collection, because registrations
 * added later are not seen by that provider.
 */
using TalviNix.BL;
using TalviNix.Business.Interfaces;
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL.Interfaces;
using TalviNix.Interfaces;
using Microsoft.Extensions.DependencyInjection;

namespace TalviNix.Data.MSSQL
{
    public static class DependencyConfigurationContainer
    {
        /// <summary>
        /// Singletons are shared for the whole application. IBrinkDatabaseMSSQLServer and
        /// ICodeLijstMSSQL are transient, so each resolve gives a separate object with its own
        /// state and parameters.
        /// </summary>
        public static void Register(ServiceCollection services)
        {
            // Each interface is added only once here. Adding it a second time would make the later
            // registration the one that a single resolve returns.
            services.AddSingleton<IMSSQLDatabaseConfiguratie, DatabaseConfiguratieMSSQLServer>();
            services.AddSingleton<IDbUpgader, DbUpgrader>();
            services.AddSingleton<IMapMSSQL, MapServer>();
            services.AddTransient<IBrinkDatabaseMSSQLServer, BrinkDatabaseMSSQLServer>();
            services.AddSingleton<IBrinkDatabaseFactoryMSSQLServer, BrinkDatabaseFactoryMSSQLServer>();
            // Forwards to the same singleton, so both interfaces share one factory instance.
            services.AddSingleton<IBrinkDatabaseFactory>(s => s.GetRequiredService<IBrinkDatabaseFactoryMSSQLServer>());
            services.AddSingleton<IBrinkDatabaseProvider, BrinkDatabaseMSSQLProvider>();
            services.AddSingleton<IBegrotingDbFactory, BegrotingDbFactoryMSSQLServer>();
            services.AddSingleton<IProjectFactory, ProjectFactoryMSSQLServer>();
            services.AddTransient<ICodeLijstMSSQL, CodeMSSQL>();
            services.AddSingleton<ICodeLijstDbFactory, CodeLijstDbFactoryMSSQLServer>();
            services.AddSingleton<IKopVoetBestandFactory, KopVoetBestandFactoryMssqlServer>();
            services.AddSingleton<IMeetstaatDbFactory, MeetstaatDbFactoryMSSQLServer>();
            services.AddSingleton<IMeetstaatModelDbFactory, MeetstaatModelDbFactoryMSSQLServer>();
            services.AddSingleton<IMetingDbFactory, MetingDbFactoryMSSQLServer>();
            services.AddSingleton<IServerMap, ServerMapMSSQLServer>();
            services.AddSingleton<ITabelOpmaakDbFactory, TabelOpmaakDbFactoryMSSQLServer>();
            services.AddSingleton<IValutaDbFactory, ValutaDbFactoryMSSQLServer>();
            // This one is also transient, so each resolve creates a new AutorisatieDb instead of
            // sharing one.
            services.AddTransient<IAutorisatieDB, AutorisatieDb>();
        }
    }
}
