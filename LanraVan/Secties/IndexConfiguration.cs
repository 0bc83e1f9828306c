/*
 * Holds the index dialog's choices: a field number and a code column, a mask with a MaskNa switch,
 * case and KostenpostOnly switches, seven double amounts and three int formatting settings. The
 * numbers and switches come through Value<T>(), the mask through ValueRef<string>().
 */
using LanraVan.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// Settings of the index dialog.
/// </summary>
public class IndexConfiguration : ConfigurationBase
{
    public IndexConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    public IConfigurationValue<int> FieldNumber => Value<int>();

    public IConfigurationValue<int> CodeColumn => Value<int>();

    public IConfigurationValueRef<string> Mask => ValueRef<string>();

    public IConfigurationValue<bool> MaskNa => Value<bool>();

    public IConfigurationValue<bool> IgnoreCasing => Value<bool>();

    public IConfigurationValue<bool> KostenpostOnly => Value<bool>();

    /// <summary>
    /// Amount and the six doubles after it are separate values, each read on its own; nothing here
    /// relates them or bounds them.
    /// </summary>
    public IConfigurationValue<double> Amount => Value<double>();

    public IConfigurationValue<double> MateriaalBruto => Value<double>();

    public IConfigurationValue<double> Materiaal => Value<double>();

    public IConfigurationValue<double> Materieel => Value<double>();

    public IConfigurationValue<double> Norm => Value<double>();

    public IConfigurationValue<double> Onderaannemer => Value<double>();

    public IConfigurationValue<double> Uurloon => Value<double>();

    public IConfigurationValue<int> PercentageDecimals => Value<int>();

    public IConfigurationValue<int> RoundRule => Value<int>();

    public IConfigurationValue<int> RoundDecimals => Value<int>();
}
