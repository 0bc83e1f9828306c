/*
 * Registers an already loaded settings manager, its configuration manager, its application
 * configuration and several of its sections as singletons, so every consumer resolves the same
 * instances the manager loaded and saves; a few configuration services are registered by type
 * beside them.
 */
using LanraVan.Interfaces;
using LanraVan.UI.WinForms.Interfaces;
using Microsoft.Extensions.DependencyInjection;
using TalviNix.Configuratie.Interfaces;

namespace TalviNix.Configuratie;

public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Registers the loaded settings: the manager, the application's configuration and its sections
    /// that are resolved on their own.
    /// </summary>
    public static IServiceCollection RegisterConfiguratieDependencies(this IServiceCollection serviceCollection, ILanraVanManager lanraVanManager)
    {
        // Each instance is registered under its static type, inferred by the generic AddSingleton,
        // so a section is resolved by its interface, e.g. lanraVan.Print as IPrintConfiguration.
        var lanraVan = lanraVanManager.LanraVan;
        serviceCollection.AddSingleton(lanraVanManager);
        serviceCollection.AddSingleton(lanraVanManager.ConfigurationManager);
        serviceCollection.AddSingleton(lanraVan);
        serviceCollection.AddSingleton(lanraVan.Print);
        serviceCollection.AddSingleton(lanraVan.Option);
        serviceCollection.AddSingleton(lanraVan.Functions);
        serviceCollection.AddSingleton(lanraVan.Opmaken);
        serviceCollection.AddSingleton(lanraVan.Meetstaat);
        serviceCollection.AddSingleton(lanraVan.SpellChecker);
        serviceCollection.AddSingleton(lanraVan.ArtikelenService);
        serviceCollection.AddSingleton(lanraVan.ApplicationInsights);
        serviceCollection.AddSingleton(lanraVan.IdentityProvider);
        // These are registered by type and built by the container when first resolved.
        serviceCollection.AddSingleton<IEditableConfigurationValuesProvider, ConnectionStringsProvider>();
        serviceCollection.AddSingleton<ISecretService, SecretService>();
        serviceCollection.AddSingleton<IAesEncryptie, AesEncryptie>();
        serviceCollection.AddSingleton<Business.ConnectionStrings.IBeheerBedrijfsdatabase, Business.ConnectionStrings.BeheerBedrijfsdatabase>();
        serviceCollection.AddSingleton<ISecretKeyProvider, SecretKeyProvider>();

        // The same collection is returned so registrations can be chained.
        return serviceCollection;
    }
}
