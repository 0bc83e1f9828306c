using Ixtavo.ErpIntegration.Interfaces;
using Microsoft.Extensions.DependencyInjection;

namespace Ixtavo.ErpIntegration;

public static class ErpDependencyConfiguration
{
    /// <summary>
    /// Registers the export service and the vendor connections; the application registers the providers it uses.
    /// </summary>
    public static void Register(IServiceCollection serviceCollection)
    {
        serviceCollection.AddHttpClient();
        serviceCollection.AddSingleton<IErpExportService, ErpExportService>();
        serviceCollection.AddSingleton<IErpVendorConnectionService, ErpVendorConnectionService>();
    }
}
