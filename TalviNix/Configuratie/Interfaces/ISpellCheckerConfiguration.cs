using LanraVan.Interfaces;

namespace TalviNix.Configuratie.Interfaces;

/// <summary>
/// Settings of the spelling checker; Language names its dictionary.
/// </summary>
public interface ISpellCheckerConfiguration : IConfigurationBase
{
    IConfigurationValueRef<string> Language { get; }
}
