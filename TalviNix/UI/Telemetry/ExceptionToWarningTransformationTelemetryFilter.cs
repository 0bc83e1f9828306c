/*
 * Sits in the Application Insights processor chain and turns network-failure exceptions into log
 * warnings. Exception telemetry whose exception type is exactly one of the listed types is logged
 * as a warning and not passed on. Every other item goes unchanged to the next processor.
 */
using TalviNix.DependencyConfiguration;

using Microsoft.ApplicationInsights.Channel;
using Microsoft.ApplicationInsights.DataContracts;
using Microsoft.ApplicationInsights.Extensibility;
using Microsoft.Extensions.Logging;

using System.Net;
using System.Net.Sockets;

namespace TalviNix.UI.Telemetry;

/// <summary>
/// Application Insights processor that drops SocketException and WebException (network failures of HTTP requests) telemetry and
/// writes it to the logger as a warning instead.
/// </summary>
public sealed class ExceptionToWarningTransformationTelemetryFilter : ITelemetryProcessor
{
    private readonly ITelemetryProcessor _next;
    /// <summary>
    /// Compared by exact runtime type, so subclasses of these exceptions, or exceptions that only
    /// wrap them as inner exceptions, still go on as exceptions.
    /// </summary>
    private readonly IReadOnlyCollection<Type> _transformExceptionTypes = [typeof(SocketException), typeof(WebException)];

    public ExceptionToWarningTransformationTelemetryFilter(ITelemetryProcessor next)
    {
        _next = next;
    }

    public void Process(ITelemetry item)
    {
        if (item is ExceptionTelemetry exceptionTelemetry && ShouldTransformExceptionToWarning(exceptionTelemetry))
        {
            LogExceptionAsWarning(exceptionTelemetry);

            // Returning here without calling the next processor is what removes the item from
            // telemetry.
            return;
        }

        _next.Process(item);
    }

    private static void LogExceptionAsWarning(ExceptionTelemetry exceptionTelemetry)
    {
        // The logger is resolved from the container on each transformed exception rather than held
        // in a field.
        var logger = IoC.Resolve<ILogger<ExceptionToWarningTransformationTelemetryFilter>>();

        logger.LogWarning("An exception was transformed to a warning, FullName:{FullName}, Message:{Message}, StackTrace:{StackTrace}", exceptionTelemetry.Exception.GetType().FullName, exceptionTelemetry.Exception.Message, exceptionTelemetry.Exception.StackTrace);
    }

    private bool ShouldTransformExceptionToWarning(ExceptionTelemetry exceptionTelemetry)
    {
        return _transformExceptionTypes.Contains(exceptionTelemetry.Exception.GetType());
    }
}
