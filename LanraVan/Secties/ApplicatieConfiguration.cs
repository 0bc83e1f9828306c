/*
 * Wraps one string setting, ApplicatieNaam, which calls ValueRef<string>() again every time the
 * expression-bodied property is read.
 */
using LanraVan.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// The application itself.
/// </summary>
public class ApplicatieConfiguration : ConfigurationBase
{
    public ApplicatieConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    public IConfigurationValueRef<string> ApplicatieNaam => ValueRef<string>();
}
