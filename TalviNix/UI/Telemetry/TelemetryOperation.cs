namespace TalviNix.UI.Telemetry;

using System;
using TalviNix.Interfaces;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.DataContracts;
using Microsoft.ApplicationInsights.Extensibility;
using IoC = TalviNix.DependencyConfiguration.IoC;

/// <inheritdoc />
internal class TelemetryOperation : ITelemetryOperation
{
    private readonly TelemetryClient _telemetryClient = IoC.Resolve<TelemetryClient>();
    private IOperationHolder<RequestTelemetry>? _applicationSessionOperation;

    /// <inheritdoc />
    public void Exit(bool isOperationSuccessful)
    {
        // Exit before Init, or a second Exit, does nothing.
        if (_applicationSessionOperation == null)
        {
            return;
        }

        _applicationSessionOperation.Telemetry.Success = isOperationSuccessful;
        // The success flag must be set before StopOperation, because stopping sends the request
        // telemetry.
        _telemetryClient.StopOperation(_applicationSessionOperation);
        // The field is not cleared after disposal, so a later Init still returns early and no new
        // session starts on this instance.
        _applicationSessionOperation.Dispose();
    }

    /// <inheritdoc />
    public void Init()
    {
        // Init is idempotent: only the first call starts the session operation.
        if (_applicationSessionOperation != null)
        {
            return;
        }

        // A single request operation covers the whole application run and is closed by Exit.
        _applicationSessionOperation = _telemetryClient.StartOperation<RequestTelemetry>("ApplicationSession");

        // This URL is created because we use the RequestTelemetry. The request telemetry is also used for website tracking, and this can't be used for IXTAVO AS.
        _applicationSessionOperation.Telemetry.Url = new Uri("https://StartApplication");
    }
}
