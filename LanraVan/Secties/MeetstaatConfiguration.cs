/*
 * Holds the measurement-sheet settings, a StandaardModel string and two bool switches, and
 * implements IMeetstaatConfiguration so they can be read through that interface.
 */
using LanraVan.Interfaces;
using TalviNix.Configuratie.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// Settings of the measurement sheets.
/// </summary>
public class MeetstaatConfiguration : ConfigurationBase, IMeetstaatConfiguration
{
    public MeetstaatConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    public IConfigurationValueRef<string> StandaardModel => ValueRef<string>();

    public IConfigurationValue<bool> RelatieAltijdTonen => Value<bool>();

    public IConfigurationValue<bool> VraagOpschonenMeetstaten => Value<bool>();
}
