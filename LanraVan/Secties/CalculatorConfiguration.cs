/*
 * Holds the calculator's two formula strings and two rounding ints. IndexConfiguration has its own
 * RoundRule and RoundDecimals with the same names and types, kept in a separate class.
 */
using LanraVan.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// Settings of the calculator.
/// </summary>
public class CalculatorConfiguration : ConfigurationBase
{
    public CalculatorConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    public IConfigurationValueRef<string> Formule => ValueRef<string>();

    public IConfigurationValueRef<string> FormuleText => ValueRef<string>();

    public IConfigurationValue<int> RoundRule => Value<int>();

    public IConfigurationValue<int> RoundDecimals => Value<int>();
}
