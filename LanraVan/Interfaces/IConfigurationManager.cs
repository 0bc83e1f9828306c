namespace LanraVan.Interfaces;

/// <summary>
/// Holds one configuration per scope: the application's ("" key), User, Global, Company and one per
/// group that has its own settings.
/// </summary>
public interface IConfigurationManager
{
    IDictionary<string, IConfigurationBase> Configurations { get; }

    /// <summary>
    /// Adds a configuration for every group whose settings are stored in the central folder.
    /// </summary>
    void AddAllGroupConfigurations();

    /// <summary>
    /// Makes sure the Company configuration exists.
    /// </summary>
    void UpdateCompanyConfiguration();

    /// <summary>
    /// Makes the stored group scopes match the group configurations in Configurations: removed
    /// configurations lose their settings, added ones get a scope.
    /// </summary>
    void UpdateGroupConfigurations();
}
