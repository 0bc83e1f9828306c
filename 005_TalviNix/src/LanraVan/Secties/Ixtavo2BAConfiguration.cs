using LanraVan.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// The 2BA article pages.
/// </summary>
public class Ixtavo2BAConfiguration : ConfigurationBase
{
    public Ixtavo2BAConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    public IConfigurationValueRef<Uri> UnifeedUrl => ValueRef<Uri>();
}
