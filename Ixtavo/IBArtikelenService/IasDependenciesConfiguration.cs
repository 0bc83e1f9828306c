using Ixtavo.IBArtikelenService.Business;
using Microsoft.Extensions.DependencyInjection;

namespace Ixtavo.IBArtikelenService;

public static class IasDependenciesConfiguration
{
    /// <summary>
    /// Registers the client of the calculation web API; the request handlers are registered with
    /// MediatR, the application's parts (IConfigurationValues, IIdentityClient, IIBArtikelWriter,
    /// ...) by the application.
    /// </summary>
    public static void Register(IServiceCollection services)
    {
        services.AddHttpClient();
        services.AddSingleton<IBApiClient>();
    }
}
