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
}
