/*
 * Holds one Uri setting named Url, fetched through ValueRef<Uri>() each time the property is read.
 */
using LanraVan.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// The ERP data service.
/// </summary>
public class DataServiceConfiguration : ConfigurationBase
{
    public DataServiceConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    public IConfigurationValueRef<Uri> Url => ValueRef<Uri>();
}
