using LanraVan.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// The 2BA article pages, the 2BA web API and its sign-in.
/// </summary>
public class Ixtavo2BAConfiguration : ConfigurationBase
{
    public Ixtavo2BAConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    public IConfigurationValueRef<Uri> UnifeedUrl => ValueRef<Uri>();

    public IConfigurationValueRef<Uri> ApiUrl => ValueRef<Uri>();

    public IConfigurationValueRef<Uri> AutorisatieUrl => ValueRef<Uri>();

    /// <summary>The link of the user with his 2BA account (the sign-in's refresh token).</summary>
    public IConfigurationValueRef<string> Koppeling => ValueRef<string>();
}
