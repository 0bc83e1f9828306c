/*
 * Forwards the article service's telemetry calls to an Application Insights TelemetryClient. A
 * started operation tracks a DependencyTelemetry that is sent when the returned holder is
 * disposed. Events go out with optional properties and metrics.
 */
using Ixtavo.IBArtikelenService.Interfaces;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.DataContracts;
using Microsoft.ApplicationInsights.Extensibility;

namespace TalviNix.UI.IxtavoArtikelenService;

internal class IasTelemetryClientFunctions(TelemetryClient telemetryClient) : ITelemetryClientFunctions
{
    private readonly TelemetryClient _telemetryClient = telemetryClient;
    
    public IOperationHolder<DependencyTelemetry> Telemetry_StartOperation(string operationName) 
        => _telemetryClient.StartOperation<DependencyTelemetry>(operationName);

    public void Telemetry_TrackEvent(string eventName, IDictionary<string, string>? properties,
        IDictionary<string, double>? metrics) 
        => _telemetryClient.TrackEvent(eventName, properties, metrics);
}
