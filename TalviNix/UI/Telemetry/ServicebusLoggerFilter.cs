namespace TalviNix.UI.Telemetry;

using Microsoft.ApplicationInsights.Channel;
using Microsoft.ApplicationInsights.DataContracts;
using Microsoft.ApplicationInsights.Extensibility;

/// <summary>
/// Filters out log entries that indicate an attempt to communicate with ServiceBus.
/// </summary>
public sealed class ServicebusLoggerFilter(ITelemetryProcessor next) : ITelemetryProcessor
{
    private readonly ITelemetryProcessor _next = next;

    /// <inheritdoc />
    public void Process(ITelemetry item)
    {
        // The type comparison is ordinal and case-sensitive, so "ServiceBus" would not be
        // filtered.
        if (item is DependencyTelemetry dependency && dependency.Type == "servicebus")
        {
            // Every Service Bus dependency is dropped, whether it succeeded or failed.
            return;
        }

        _next.Process(item);
    }
}
