// Stand-in for LazyProxy.ServiceProvider (not served here): the AddLazy* registrations.

using Microsoft.Extensions.DependencyInjection;

namespace LazyProxy.ServiceProvider;

/// <summary>
/// Registers a service as a lazy proxy: resolving <c>TService</c> gives a proxy of the interface at
/// once, and the real instance is made by the container on the first member call. So services that
/// resolve each other while they are made do not recurse. The lifetime applies to the proxy and to
/// the instance behind it alike: one per container (singleton), one per scope (scoped) or a new one
/// on each resolve (transient).
/// </summary>
public static class LazyServiceCollectionExtensions
{
    public static IServiceCollection AddLazySingleton<TService, TImplementation>(this IServiceCollection services)
        where TService : class
        where TImplementation : class, TService
    {
        return AddLazy<TService, TImplementation>(services, ServiceLifetime.Singleton);
    }

    public static IServiceCollection AddLazySingleton<TService>(this IServiceCollection services, Func<IServiceProvider, TService> implementationFactory)
        where TService : class
    {
        return services.AddSingleton(sp => LazyProxy<TService>.For(() => implementationFactory(sp)));
    }

    public static IServiceCollection AddLazyScoped<TService, TImplementation>(this IServiceCollection services)
        where TService : class
        where TImplementation : class, TService
    {
        return AddLazy<TService, TImplementation>(services, ServiceLifetime.Scoped);
    }

    public static IServiceCollection AddLazyTransient<TService, TImplementation>(this IServiceCollection services)
        where TService : class
        where TImplementation : class, TService
    {
        return AddLazy<TService, TImplementation>(services, ServiceLifetime.Transient);
    }

    private static IServiceCollection AddLazy<TService, TImplementation>(IServiceCollection services, ServiceLifetime lifetime)
        where TService : class
        where TImplementation : class, TService
    {
        // The implementation is registered under a key of its own, so only the proxy reaches it;
        // the container makes it (constructor injection) and disposes it with its lifetime.
        object key = new object();
        services.Add(new ServiceDescriptor(typeof(TImplementation), key, typeof(TImplementation), lifetime));
        services.Add(new ServiceDescriptor(typeof(TService),
            sp => LazyProxy<TService>.For(() => sp.GetRequiredKeyedService<TImplementation>(key)),
            lifetime));
        return services;
    }
}
