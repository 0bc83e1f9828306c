using LanraVan.Interfaces;

namespace TalviNix.Configuratie.Interfaces;

/// <summary>
/// Settings of the telemetry.
/// </summary>
public interface IApplicationInsightsConfiguration : IConfigurationBase
{
    IConfigurationValueRef<string> ConnectionString { get; }
}
