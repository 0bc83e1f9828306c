/*
 * Exposes two string settings for the administration code dialog, each fetched through
 * ValueRef<string>(); DialogConfiguration reaches it through its AdmiCode property.
 */
using LanraVan.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// Settings of the administration code dialog.
/// </summary>
public class AdmiCodeConfiguration : ConfigurationBase
{
    public AdmiCodeConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    public IConfigurationValueRef<string> ReferentieBegroting => ValueRef<string>();

    public IConfigurationValueRef<string> Mask => ValueRef<string>();
}
