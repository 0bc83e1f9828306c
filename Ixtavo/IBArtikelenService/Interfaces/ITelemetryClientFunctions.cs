/*
 * Telemetry hooks the host supplies. StartOperation returns an Application Insights operation
 * holder whose disposal ends the operation, and TrackEvent records an event whose properties and
 * metrics may be null.
 */
using Microsoft.ApplicationInsights.DataContracts;
using Microsoft.ApplicationInsights.Extensibility;

namespace Ixtavo.IBArtikelenService.Interfaces;

/// <summary>
/// Supplied by the application: its telemetry.
/// </summary>
public interface ITelemetryClientFunctions
{
    IOperationHolder<DependencyTelemetry> Telemetry_StartOperation(string operationName);

    void Telemetry_TrackEvent(string eventName, IDictionary<string, string>? properties, IDictionary<string, double>? metrics);
}
