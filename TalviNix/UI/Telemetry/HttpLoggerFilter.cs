/*
 * Drops trace telemetry whose CategoryName is an HttpClient category or Polly, and forwards every
 * other item to the next processor, including traces without a CategoryName property.
 */
namespace TalviNix.UI.Telemetry;

using Microsoft.ApplicationInsights.Channel;
using Microsoft.ApplicationInsights.DataContracts;
using Microsoft.ApplicationInsights.Extensibility;

/// <summary>
/// Filtert logregels van de http-calls naar andere endpoints.
/// </summary>
public sealed class HttpLoggerFilter(ITelemetryProcessor next) : ITelemetryProcessor
{
    private readonly ITelemetryProcessor _next = next;

    /// <inheritdoc />
    public void Process(ITelemetry item)
    {
        if (item is TraceTelemetry trace && trace.Properties.TryGetValue("CategoryName", out var categoryName))
        {
            if (categoryName.StartsWith("System.Net.Http.HttpClient") || categoryName == "Polly")
            {
                // Returning without calling _next ends the chain for this item, so it is never
                // sent.
                return;
            }
        }

        _next.Process(item);
    }
}
