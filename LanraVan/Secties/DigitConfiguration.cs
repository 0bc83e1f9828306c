using LanraVan.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// Settings of the digitizer.
/// </summary>
public class DigitConfiguration : ConfigurationBase
{
    public DigitConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    public IConfigurationValue<double> XSchaal => Value<double>();

    public IConfigurationValue<double> YSchaal => Value<double>();

    public IConfigurationValue<int> Actie => Value<int>();

    public IConfigurationValue<int> Functie => Value<int>();

    /// <summary>The serial port of the tablet (COM1, /dev/ttyS0); none: no tablet.</summary>
    public IConfigurationValueRef<string> Poort => ValueRef<string>();
}
