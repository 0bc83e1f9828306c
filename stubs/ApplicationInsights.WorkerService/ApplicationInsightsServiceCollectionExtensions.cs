// Stand-in for Microsoft.ApplicationInsights.WorkerService (not restorable for net48 here): the
// registration of Application Insights telemetry in a service collection, built on the served
// Microsoft.ApplicationInsights and Microsoft.Extensions.Logging.ApplicationInsights packages.

using Microsoft.ApplicationInsights.Extensibility;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace Microsoft.ApplicationInsights.WorkerService;

public static class ApplicationInsightsServiceCollectionExtensions
{
    /// <summary>
    /// Registers one TelemetryConfiguration (the IOptions value, so earlier Configure calls apply
    /// first) and one TelemetryClient on it, and the Application Insights logger provider, whose
    /// logs go through the same configuration. The configuration gets the connection string of the
    /// options, every registered ITelemetryInitializer, and the processors added with
    /// AddApplicationInsightsTelemetryProcessor chained in the order they were added.
    /// </summary>
    public static IServiceCollection AddApplicationInsightsTelemetryWorkerService(this IServiceCollection services, ApplicationInsightsServiceOptions options)
    {
        services.AddSingleton(options);
        services.AddSingleton<IConfigureOptions<TelemetryConfiguration>>(sp =>
            new ConfigureOptions<TelemetryConfiguration>(configuration => Configureer(configuration, options, sp)));
        services.AddSingleton(sp => sp.GetRequiredService<IOptions<TelemetryConfiguration>>().Value);
        services.AddSingleton(sp => new TelemetryClient(sp.GetRequiredService<TelemetryConfiguration>()));
        services.AddLogging(loggingBuilder => loggingBuilder.AddApplicationInsights());
        return services;
    }

    /// <summary>Adds <typeparamref name="T"/> to the end of the processor chain; it is made with the next processor.</summary>
    public static IServiceCollection AddApplicationInsightsTelemetryProcessor<T>(this IServiceCollection services)
        where T : ITelemetryProcessor
    {
        services.AddSingleton(new TelemetryProcessorRegistratie(typeof(T)));
        return services;
    }

    private static void Configureer(TelemetryConfiguration configuration, ApplicationInsightsServiceOptions options, IServiceProvider serviceProvider)
    {
        // Without a connection string the configuration has nowhere to send to.
        if (!string.IsNullOrEmpty(options.ConnectionString))
        {
            configuration.ConnectionString = options.ConnectionString;
        }

        foreach (ITelemetryInitializer initializer in serviceProvider.GetServices<ITelemetryInitializer>())
        {
            configuration.TelemetryInitializers.Add(initializer);
        }

        var builder = configuration.DefaultTelemetrySink.TelemetryProcessorChainBuilder;
        foreach (TelemetryProcessorRegistratie registratie in serviceProvider.GetServices<TelemetryProcessorRegistratie>())
        {
            builder.Use(next => (ITelemetryProcessor)ActivatorUtilities.CreateInstance(serviceProvider, registratie.Type, next));
        }
        if (options.EnableAdaptiveSampling)
        {
            builder.UseAdaptiveSampling();
        }
        builder.Build();
    }

    private sealed class TelemetryProcessorRegistratie(Type type)
    {
        public Type Type { get; } = type;
    }
}
