/*
 * Declares the measurement-sheet settings as one section of the program's configuration, read
 * through configuration values.
 */
using LanraVan.Interfaces;

namespace TalviNix.Configuratie.Interfaces;

/// <summary>
/// Settings of the measurement sheets.
/// </summary>
public interface IMeetstaatConfiguration : IConfigurationBase
{
    IConfigurationValueRef<string> StandaardModel { get; }

    IConfigurationValue<bool> RelatieAltijdTonen { get; }

    IConfigurationValue<bool> VraagOpschonenMeetstaten { get; }
}
