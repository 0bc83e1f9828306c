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
        // The code lists are kept by the one BCodeBeheer the business layer itself also uses.
        services.AddSingleton<ICodeBeheer>(_ => BCodeBeheer.GeefInstance());
        services.AddSingleton<IBStatics, BStatics>();
        services.AddSingleton<IBAfronden, BAfronden>();
        services.AddSingleton<IStructuurStatusFout, StructuurStatusFout>();
        services.AddSingleton<IOfferteOverzicht, BOfferteOverzicht>();
        services.AddSingleton<IMjobRapport, BMjobRapport>();
        return services;
    }
}
