using LanraVan.Interfaces;

namespace TalviNix.Configuratie.Interfaces;

/// <summary>
/// The sign-in (identity provider) settings.
/// </summary>
public interface IIdentityProviderConfiguration : IConfigurationBase
{
    /// <summary>
    /// The domain of the account portal.
    /// </summary>
    IConfigurationValueRef<string> Domain { get; }
}
