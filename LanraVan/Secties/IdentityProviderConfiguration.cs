/*
 * Exposes the sign-in Domain string and implements IIdentityProviderConfiguration, so consumers of
 * that interface can read it without referring to this section class.
 */
using LanraVan.Interfaces;
using TalviNix.Configuratie.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// The sign-in (identity provider) settings.
/// </summary>
public class IdentityProviderConfiguration : ConfigurationBase, IIdentityProviderConfiguration
{
    public IdentityProviderConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    public IConfigurationValueRef<string> Domain => ValueRef<string>();
}
