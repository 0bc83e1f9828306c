/*
 * Exposes the calculation API address as a Uri-typed reference. CrmConfiguration has an ApiUrl of
 * the same shape in a separate class.
 */
using LanraVan.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// The calculation web API.
/// </summary>
public class CalculerenApiConfiguration : ConfigurationBase
{
    public CalculerenApiConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    public IConfigurationValueRef<Uri> ApiUrl => ValueRef<Uri>();
}
