/*
 * Holds two ints, Kostensoortopslag and Hoeveelheidsopslag, plus a SplitOnFileLevel bool, each
 * fetched from Value<T>() whenever its property is read.
 */
using LanraVan.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// Settings of the work budget dialog.
/// </summary>
public class WerkbegrotingConfiguration : ConfigurationBase
{
    public WerkbegrotingConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    public IConfigurationValue<int> Kostensoortopslag => Value<int>();

    public IConfigurationValue<int> Hoeveelheidsopslag => Value<int>();

    public IConfigurationValue<bool> SplitOnFileLevel => Value<bool>();
}
