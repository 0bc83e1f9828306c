using LanraVan.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// The cost database web API.
/// </summary>
public class KostenbestandConfiguration : ConfigurationBase
{
    public KostenbestandConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    public IConfigurationValueRef<Uri> ApiUrl => ValueRef<Uri>();
}
