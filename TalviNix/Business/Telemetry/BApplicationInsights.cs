using System;
using System.Collections.Generic;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.Extensibility;

namespace TalviNix.Business.Telemetry;

/// <summary>
/// The application's telemetry: set up once with the initializer that fills the context of every
/// item and the processors items pass before they are sent; at exit the cause is recorded and
/// what is buffered is sent.
/// </summary>
public static class BApplicationInsights
{
    private static TelemetryClient? s_Client;

    public static TelemetryConfiguration? _Configuratie { get; private set; }

    public static TelemetryClient? _Client => s_Client;

    public static void Init(ITelemetryInitializer initializer, Func<ITelemetryProcessor, ITelemetryProcessor> processor)
    {
        var configuratie = TelemetryConfiguration.CreateDefault();
        if (initializer != null) configuratie.TelemetryInitializers.Add(initializer);
        if (processor != null) configuratie.DefaultTelemetrySink.TelemetryProcessorChainBuilder.Use(processor).Build();
        _Configuratie = configuratie;
        s_Client = new TelemetryClient(configuratie);
    }

    /// <summary>Records how the application ends (normally or by the exception) and sends what is buffered.</summary>
    public static void Exit(bool normaal, Exception? exception)
    {
        if (s_Client == null) return;
        if (exception != null) s_Client.TrackException(exception, new Dictionary<string, string> { ["Normaal"] = normaal.ToString() });
        s_Client.TrackEvent(normaal ? "Afsluiten" : "AfsluitenNaFout");
        s_Client.Flush();
    }
}
