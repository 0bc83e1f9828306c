using TalviNix.Data.Interfaces;
using TalviNix.Interfaces;
using Microsoft.Extensions.DependencyInjection;

namespace TalviNix.Data.FoxPro;

public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Registers the FoxPro table layer: its database factory, also as the IBrinkDatabaseFactory of
    /// BrinkDatabaseType.Xtbf (the older estimate files), both resolving to one instance.
    /// </summary>
    public static IServiceCollection RegisterFoxProDependencies(this IServiceCollection serviceCollection)
    {
        serviceCollection.AddSingleton<IBrinkDatabaseFactoryFoxPro, BrinkDatabaseFactoryFoxPro>();
        serviceCollection.AddKeyedSingleton<IBrinkDatabaseFactory>(BrinkDatabaseType.Xtbf,
            (services, _) => services.GetRequiredService<IBrinkDatabaseFactoryFoxPro>());
        return serviceCollection;
    }
}
