using Microsoft.Extensions.DependencyInjection;

namespace TalviNix.UI.MsixUpdate.Lib;

public static class ServicesRegistrations
{
	/// <summary>
	/// Adds all services for updates.
	/// You then need to implement <see cref="ICanaryAppInstallerUriProvider" /> with the location you want to load msix update from canary.
	/// </summary>
	/// <param name="services"> services. </param>
	/// <returns> services.</returns>
	public static IServiceCollection RegisterMsixUpdateServices(this IServiceCollection services)
	{
		// All are singletons. The resolver needs IHttpClientFactory, which is not added here. A
		// later registration of an interface wins when resolved singly, so callers can replace any
		// of these.
		services.AddSingleton<IMsixUpdater, CanaryCapableMsixUpdater>();
		services.AddSingleton<ICanaryAppInstallerUriProvider, CanaryAppInstallerUrlProvider>();
		services.AddSingleton<ICanaryApiClient, CanaryApiClient>();
		services.AddSingleton<IAppInstallerFileResolver, HttpBasedTransitiveAppInstallerFileResolver>();
		services.AddSingleton<ICurrentPackageInfoProvider, CurrentPackageInfoProvider>();

		return services;
	}
}
