/*
 * Collects nine bool switches for budget editing and implements IFunctionsConfiguration, so code
 * that depends only on that interface can read them. Each switch is its own
 * IConfigurationValue<bool> from Value<bool>(), and no relation between them is enforced.
 */
using LanraVan.Interfaces;
using TalviNix.Configuratie.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// Settings of the budget functions.
/// </summary>
public class FunctionsConfiguration : ConfigurationBase, IFunctionsConfiguration
{
    public FunctionsConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    public IConfigurationValue<bool> AutoSyncFoldersOnChangingLine => Value<bool>();

    public IConfigurationValue<bool> UMCBegrotingAskOnCopy => Value<bool>();

    public IConfigurationValue<bool> KeepMiddelInUMCBegroting => Value<bool>();

    public IConfigurationValue<bool> FntKopieRubriekNext => Value<bool>();

    public IConfigurationValue<bool> FntAutRegelAan => Value<bool>();

    public IConfigurationValue<bool> FntRegelBijBoven => Value<bool>();

    public IConfigurationValue<bool> FntRegelBijHome => Value<bool>();

    public IConfigurationValue<bool> FntVeldEnterHome => Value<bool>();

    public IConfigurationValue<bool> FntF11VerwijderdSelectie => Value<bool>();
}
