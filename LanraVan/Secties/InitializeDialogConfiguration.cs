/*
 * Stores the initialize-column dialog's inputs: a double start value and step, a date, a mask,
 * switches for case and for initialising numbers or text, and a DataType int.
 */
using LanraVan.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// Settings of the initialize-column dialog.
/// </summary>
public class InitializeDialogConfiguration : ConfigurationBase
{
    public InitializeDialogConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    public IConfigurationValue<double> StartValue => Value<double>();

    public IConfigurationValue<double> StepValue => Value<double>();

    /// <summary>
    /// Date uses Value&lt;DateTime&gt;(), because DateTime is a value type like the doubles and
    /// bools.
    /// </summary>
    public IConfigurationValue<DateTime> Date => Value<DateTime>();

    public IConfigurationValueRef<string> Mask => ValueRef<string>();

    public IConfigurationValue<bool> IgnoreCase => Value<bool>();

    public IConfigurationValue<bool> InitNumericValue => Value<bool>();

    public IConfigurationValue<bool> InitText => Value<bool>();

    public IConfigurationValue<int> DataType => Value<int>();
}
