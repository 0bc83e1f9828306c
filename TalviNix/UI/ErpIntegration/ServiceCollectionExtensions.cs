/*
 * Registers the ERP integration services. The library's own registrations are added first, then
 * four interface-to-implementation pairs as lazy singletons. The same collection is returned so
 * that calls can be chained.
 */
using TalviNix.DependencyConfiguration;
using Ixtavo.ErpIntegration;
using Ixtavo.ErpIntegration.Interfaces;
using LazyProxy.ServiceProvider;
using Microsoft.Extensions.DependencyInjection;

namespace TalviNix.UI.ErpIntegration;
/// <summary>
/// Provides extension methods on <see cref="IServiceCollection"/> for configuring service registrations.
/// </summary>
internal static class ServiceCollectionExtensions
{
	public static IServiceCollection RegisterErpDependencies(this IServiceCollection serviceCollection)
	{
		ErpDependencyConfiguration.Register(serviceCollection);
		// These four registrations are added after the ones made by
		// ErpDependencyConfiguration.Register.
		serviceCollection.AddLazySingleton<IAppConfiguration, ErpAppConfiguration>();
		serviceCollection.AddLazySingleton<ICalculationInfoProvider, ErpBegrotingInfo>();
		serviceCollection.AddLazySingleton<IErpIdentityClient, ErpIdentityClient>();
		serviceCollection.AddLazySingleton<IExportStreamProvider, ErpTradXmlExporter>();
		return serviceCollection;
	}
}
