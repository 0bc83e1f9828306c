using LanraVan.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// The user's own values A to E (the own-values dialog of the back menu).
/// </summary>
public class EigenWaardenConfiguration : ConfigurationBase
{
    public EigenWaardenConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    public IConfigurationValue<double> EigenWaardeA => Value<double>();

    public IConfigurationValue<double> EigenWaardeB => Value<double>();

    public IConfigurationValue<double> EigenWaardeC => Value<double>();

    public IConfigurationValue<double> EigenWaardeD => Value<double>();

    public IConfigurationValue<double> EigenWaardeE => Value<double>();
}
