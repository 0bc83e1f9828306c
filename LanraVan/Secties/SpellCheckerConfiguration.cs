using LanraVan.Interfaces;
using TalviNix.Configuratie.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// Settings of the spelling checker; Language names its dictionary.
/// </summary>
public class SpellCheckerConfiguration : ConfigurationBase, ISpellCheckerConfiguration
{
    public SpellCheckerConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    public IConfigurationValueRef<string> Language => ValueRef<string>();
}
