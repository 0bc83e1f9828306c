// Stand-in for Microsoft.ApplicationInsights.WorkerService (not restorable for net48 here): the
// options of AddApplicationInsightsTelemetryWorkerService.

namespace Microsoft.ApplicationInsights.WorkerService;

/// <summary>
/// The connection string says where telemetry goes; without one nothing is sent. Adaptive sampling
/// is applied when enabled. The telemetry modules (dependency tracking, heartbeat, App Services
/// heartbeat, performance counters) come from packages that this stand-in does not add (the
/// dependency collector needs Agent.Intercept, which is not served); their switches are kept as set.
/// </summary>
public class ApplicationInsightsServiceOptions
{
    public string ConnectionString { get; set; }

    public bool EnableAdaptiveSampling { get; set; } = true;

    public bool EnableDependencyTrackingTelemetryModule { get; set; } = true;

    public bool EnableAppServicesHeartbeatTelemetryModule { get; set; } = true;

    public bool EnableHeartbeat { get; set; } = true;

    public bool EnablePerformanceCounterCollectionModule { get; set; } = true;
}
