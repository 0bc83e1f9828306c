using Microsoft.ApplicationInsights;

namespace TalviNix.Interfaces.Extensions;

public static class TelemetryClientExtensions
{
    /// <summary>
    /// Meldt het gebruik van een menukeuze (naam: venster.handeling) als gebeurtenis.
    /// </summary>
    public static void TrackMenuItem(this TelemetryClient telemetryClient, string menuItem)
    {
        telemetryClient.TrackEvent("MenuItem", new Dictionary<string, string> { ["MenuItem"] = menuItem });
    }

    /// <summary>
    /// Het einde van het programma: een fout die het stopte wordt gemeld, dan het afsluiten zelf,
    /// en alles wat nog wacht wordt verzonden.
    /// </summary>
    public static void Exit(this TelemetryClient telemetryClient, bool normaal, Exception? exception)
    {
        if (exception != null)
        {
            telemetryClient.TrackException(exception, new Dictionary<string, string> { ["Normaal"] = normaal.ToString() });
        }

        telemetryClient.TrackEvent(normaal ? "Afsluiten" : "AfsluitenNaFout");
        telemetryClient.Flush();
    }
}
