using TalviNix.Data.Kostenbestand;
using LazyProxy.ServiceProvider;
using Microsoft.Extensions.DependencyInjection;

namespace TalviNix.Data.Kostenbestand
{
    /// <summary>
    /// ServiceCollectionExtensions voor KostenbestandDependencies
    /// </summary>
    public static class ServiceCollectionExtensions
    {
        /// <summary>
        /// Configureer alle services voor Kostenbestanden.
        /// </summary>
        public static IServiceCollection RegisterKostenbestandDependencies(this IServiceCollection serviceCollection)
        {

            // Lazy singletons create the instance on first member use, not at registration.
            // BKostenModel resolves its clients through IoC in field initialisers, so these
            // registrations must be in place before first use.
            serviceCollection.AddLazySingleton<IKostenDbClient,KostenDbClient>();
            serviceCollection.AddLazySingleton<IKostenDbHttpClient, KostenDbHttpClient>();
            // One shared BKostenModel serves every caller, so its Ingelogd state is shared as
            // well.
            serviceCollection.AddLazySingleton<IKostenModel, BKostenModel>();
            // One instance: the kinds the licence check sets are the ones the lookups consult.
            serviceCollection.AddLazySingleton<TalviNix.BL.BrinkKostenbestand.IKostenbestandRaadplegen, TalviNix.BL.BrinkKostenbestand.BKostenbestandRaadplegen>();
            // Builds the estimates made from picked cost database lines (BTradBegrChild.KdbKopieerRegels).
            serviceCollection.AddLazySingleton<TalviNix.BL.IBBegrotingFactory, TalviNix.BL.BBegrotingFactory>();
            // The report data is kept until the report forms read it, so one instance holds it all.
            serviceCollection.AddLazySingleton<TalviNix.Interfaces.IRapportService, TalviNix.Business.RapportService>();

            return serviceCollection;
        }

    }
}
