/*
 * Provides one string setting, ConnectionString, and implements IApplicationInsightsConfiguration
 * from TalviNix.Configuratie.Interfaces, so callers can reach it through that interface alone.
 */
using LanraVan.Interfaces;
using TalviNix.Configuratie.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// Settings of the telemetry.
/// </summary>
public class ApplicationInsightsConfiguration : ConfigurationBase, IApplicationInsightsConfiguration
{
    public ApplicationInsightsConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    public IConfigurationValueRef<string> ConnectionString => ValueRef<string>();
}
