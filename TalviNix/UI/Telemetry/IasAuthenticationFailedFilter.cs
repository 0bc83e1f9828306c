namespace TalviNix.UI.Telemetry;

using System;
using Microsoft.ApplicationInsights.Channel;
using Microsoft.ApplicationInsights.DataContracts;
using Microsoft.ApplicationInsights.Extensibility;

/// <summary>
/// Filters out log entries that indicate a failed authentication attempt at the IAS.
/// </summary>
public sealed class IasAuthenticationFailedFilter(ITelemetryProcessor next) : ITelemetryProcessor
{
    private readonly ITelemetryProcessor _next = next;

    /// <inheritdoc />
    public void Process(ITelemetry item)
    {
        // The null check on ResultCode comes first so the Equals call cannot throw; Name is not
        // guarded the same way.
        if (item is DependencyTelemetry { ResultCode: not null } dependency
            && dependency.ResultCode.Equals("401", StringComparison.OrdinalIgnoreCase)
            && dependency.Name.Equals("GET /ias/licenseinfo", StringComparison.OrdinalIgnoreCase))
        {
            // A 401 on the licence-info call is dropped here; any other status, or the same status
            // on another call, still goes on.
            return;
        }

        _next.Process(item);
    }
}
