/*
 * Exposes the CRM web API address as a Uri-typed reference, read through ValueRef<Uri>() on every
 * access.
 */
using LanraVan.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// The CRM web API.
/// </summary>
public class CrmConfiguration : ConfigurationBase
{
    public CrmConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    public IConfigurationValueRef<Uri> ApiUrl => ValueRef<Uri>();
}
