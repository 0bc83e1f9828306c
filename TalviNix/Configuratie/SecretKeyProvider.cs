using TalviNix.Configuratie.Interfaces;

namespace TalviNix.Configuratie;

/// <summary>
/// Group settings are kept under "Groepen", where the configuration manager reads them as group
/// configurations.
/// </summary>
public class SecretKeyProvider : ISecretKeyProvider
{
    public string UserGroupListKey => "Gebruikersgroepen";

    public string GetGroupSettingsKey(string groupName) => Path.Combine(LanraVanManager.GroepenMap, groupName);
}
