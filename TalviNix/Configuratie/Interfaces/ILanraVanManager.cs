using LanraVan.Interfaces;

namespace TalviNix.Configuratie.Interfaces;

/// <summary>
/// Loads the settings at start (the shipped defaults, the user's settings file in the application
/// data folder and the central settings in the folder CentraleInstellingenMap names) and saves them.
/// </summary>
public interface ILanraVanManager
{
    /// <summary>
    /// The application's configuration.
    /// </summary>
    ILanraVan LanraVan { get; }

    IConfigurationManager ConfigurationManager { get; }

    /// <summary>
    /// Writes the User scope to the user's settings file.
    /// </summary>
    void SlaGebruikersInstellingenOp();

    /// <summary>
    /// Writes the Global, Company and group scopes to the central folder.
    /// </summary>
    void SlaCentraleInstellingenOp();
}
