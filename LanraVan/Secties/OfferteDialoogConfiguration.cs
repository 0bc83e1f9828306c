using LanraVan.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// Settings of the quotation selection dialog.
/// </summary>
public class OfferteDialoogConfiguration : ConfigurationBase
{
    public OfferteDialoogConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    public IConfigurationValue<int> CopyKostenSoorten => Value<int>();
}
