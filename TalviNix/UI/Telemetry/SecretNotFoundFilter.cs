namespace TalviNix.UI.Telemetry;

using System;
using Microsoft.ApplicationInsights.Channel;
using Microsoft.ApplicationInsights.DataContracts;
using Microsoft.ApplicationInsights.Extensibility;

/// <summary>
/// Filters out log entries that indicate that the company secret was not found.
/// </summary>
public sealed class SecretNotFoundFilter(ITelemetryProcessor next) : ITelemetryProcessor
{
    private readonly ITelemetryProcessor _next = next;

    /// <inheritdoc />
    public void Process(ITelemetry item)
    {
        // All three conditions must hold: a dependency item, status 404, and exactly this call
        // name, compared without regard to case.
        if (item is DependencyTelemetry { ResultCode: not null } dependency
            && dependency.ResultCode.Equals("404", StringComparison.OrdinalIgnoreCase)
            && dependency.Name.Equals("GET /secrets/companysecret", StringComparison.OrdinalIgnoreCase))
        {
            // Not calling the next processor means this item is never sent.
            return;
        }

        _next.Process(item);
    }
}
