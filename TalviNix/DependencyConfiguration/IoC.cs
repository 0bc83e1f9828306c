/*
 * Holds one process-wide service provider, built from a service collection, and keeps that
 * collection so keyed registrations can be listed later. Init must run first: before it, the
 * single resolves return default, while ResolveAll and ResolveAllKeyed have no such check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace TalviNix.DependencyConfiguration;

public class IoC
{

    private static IServiceProvider _serviceProvider = null;
    private static IServiceCollection _serviceCollection = null;

    public static void Init(IServiceCollection serviceCollection)
    {
        _serviceCollection = serviceCollection;
        // Each Init call builds a new provider and replaces the previous one.
        _serviceProvider = serviceCollection.BuildServiceProvider();
    }

    public static IServiceProvider ServiceProvider => _serviceProvider;


    public static T Resolve<T>()
    {
        // After Init, a type that was never registered throws instead of returning default.
        return _serviceProvider == null ? default(T) : _serviceProvider.GetRequiredService<T>();
    }

    public static T Resolve<T>(object serviceKey)
    {
        return _serviceProvider == null ? default(T) : _serviceProvider.GetRequiredKeyedService<T>(serviceKey);
    }

    public static ILogger<T> ResolveLogger<T>()
        => Resolve<ILogger<T>>();
    public static IEnumerable<T> ResolveAll<T>()
        => _serviceProvider.GetServices<T>();
    /// <summary>
    /// Takes every keyed registration for exactly T and resolves it by its key, so a key registered
    /// twice yields the service for that key twice.
    /// </summary>
    public static IEnumerable<T> ResolveAllKeyed<T>()
        => _serviceCollection.Where(sd => sd.IsKeyedService && sd.ServiceType == typeof(T)).Select(d => d.ServiceKey).Select(k => _serviceProvider.GetRequiredKeyedService<T>(k));
}
