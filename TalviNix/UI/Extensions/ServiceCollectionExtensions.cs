/*
 * Registers application-wide services on an IServiceCollection at startup: one configuration
 * object built from the version strings and command-line arguments, plus Application Insights
 * logging and telemetry with custom initializers, sampling and a chain of filtering processors.
 * Both methods return the same collection so the calls can be chained.
 */
using TalviNix.BL.Brink;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Interfaces;
using TalviNix.UI.Telemetry;
using Microsoft.ApplicationInsights.Extensibility;
using Microsoft.ApplicationInsights.WorkerService;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Extensions
{
    internal static class ServiceCollectionExtensions
    {
        /// <summary>
        /// One pre-built BApplicatieConfiguratie instance is registered as a singleton, so every
        /// resolve returns that same object with the values passed here.
        /// </summary>
        public static IServiceCollection AddApplicatieConfiguratie(this IServiceCollection serviceCollection, string versie, string programmaAssemblyVersie, string[] commandLineArguments)
        {
            serviceCollection.AddSingleton(new BApplicatieConfiguratie
            {
                Versie = versie,
                ProgrammaAssemblyVersie = programmaAssemblyVersie,
                CommandLineArguments = commandLineArguments
            });
            return serviceCollection;
        }

        public static IServiceCollection AddApplicationInsightsLogging(this IServiceCollection serviceCollection, IApplicationInsightsConfiguration applicationInsightsConfiguration)
        {
            serviceCollection
                .AddLogging(loggingBuilder =>
                {
                    // Only Information and above reaches the Application Insights logger provider.
                    // Debug and Trace log entries are dropped before they become telemetry.
                    loggingBuilder.AddFilter<Microsoft.Extensions.Logging.ApplicationInsights.ApplicationInsightsLoggerProvider>(
                        logLevel => logLevel >= LogLevel.Information);
                })
                .Configure<TelemetryConfiguration>(telemetryConfiguration =>
                {
                    // Adaptive sampling targets about 10 telemetry items per second. The second
                    // argument lists the types excluded from sampling, so dependencies, events,
                    // exceptions and traces are always kept and only other types, such as
                    // requests, are thinned.
                    telemetryConfiguration.DefaultTelemetrySink.TelemetryProcessorChainBuilder
                        .UseAdaptiveSampling(10.0, "Dependency;Event;Exception;Trace")
                        .Build();
                });

            // https://stackoverflow.com/questions/60404275/application-insights-doesnt-log-from-a-net-core-3-0-startup-project
            var appInsightsOptions = new ApplicationInsightsServiceOptions
            {
                ConnectionString = applicationInsightsConfiguration.ConnectionString.Value,
                EnableDependencyTrackingTelemetryModule = true, // the module for telemetry for outgoing dependencies

                // DebugSource adaptive sampling does not work for us so disable for now. 
                EnableAdaptiveSampling = false, // the adaptive sampling of telemetry

                // To reduce the number of telemetries loss for debugging, disable the modules below
                EnableAppServicesHeartbeatTelemetryModule = false, // heartbeat telemetries
                EnableHeartbeat = false, // heartbeat telemetries
                EnablePerformanceCounterCollectionModule = false // metrics telemetries
            };

            // Registered before the worker-service telemetry is added. Any ITelemetryInitializer
            // in the container is applied to each telemetry item.
            serviceCollection.AddSingleton<ITelemetryOperation, TelemetryOperation>();
            serviceCollection.AddSingleton<ITelemetryInitializer, TelemetryInitializer>();

            // The processors are registered in this order and run as a chain after the sampler
            // configured above. Items dropped by an earlier processor never reach a later one.
            serviceCollection
                .AddApplicationInsightsTelemetryWorkerService(appInsightsOptions)
                .AddApplicationInsightsTelemetryProcessor<SecretNotFoundFilter>()
                .AddApplicationInsightsTelemetryProcessor<ServicebusLoggerFilter>()
                .AddApplicationInsightsTelemetryProcessor<HighRateExceptionTelemetryReducer>()
                .AddApplicationInsightsTelemetryProcessor<IasAuthenticationFailedFilter>()
                .AddApplicationInsightsTelemetryProcessor<HttpLoggerFilter>()
                .AddApplicationInsightsTelemetryProcessor<ExceptionToWarningTransformationTelemetryFilter>();

            return serviceCollection;
        }
    }
}
