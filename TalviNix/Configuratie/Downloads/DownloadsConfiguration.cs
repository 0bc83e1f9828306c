using Microsoft.Extensions.DependencyInjection;
using TalviNix.Configuratie.Interfaces;

namespace TalviNix.Configuratie.Downloads;

public static class DownloadsConfiguration
{
    public static void Register(IServiceCollection services) => services.RegisterDownloadsConfiguration();

    /// <summary>
    /// Registers the download service settings (the DownloadService section of the configuration).
    /// </summary>
    public static IServiceCollection RegisterDownloadsConfiguration(this IServiceCollection services) =>
        services.AddSingleton(sp => sp.GetRequiredService<ILanraVan>().DownloadService);
}
