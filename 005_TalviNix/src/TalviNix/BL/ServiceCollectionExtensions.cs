using Microsoft.Extensions.DependencyInjection;
using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>
/// Registers the services of the estimate model: the conversion helpers every layer resolves
/// (IBStatics, IBAfronden) and the collector of level-change messages.
/// </summary>
public static class ServiceCollectionExtensions
{
    public static IServiceCollection RegisterModelDependencies(this IServiceCollection services)
    {
        services.AddSingleton<IBStatics, BStatics>();
        services.AddSingleton<IBAfronden, BAfronden>();
        return services;
    }
}
