/*
 * Keeps the generate dialog's options: six bool switches, a CodeColumn int and a Mask string. The
 * bools and the int come from Value<T>(), the string from ValueRef<string>(). This Mask is a
 * separate property from the Mask of the index, initialize, sort and update dialog sections.
 */
using LanraVan.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// Settings of the generate dialog.
/// </summary>
public class GenerateDialogConfiguration : ConfigurationBase
{
    public GenerateDialogConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    public IConfigurationValue<bool> AddMissingSubElements => Value<bool>();

    public IConfigurationValue<bool> IgnoreCase => Value<bool>();

    public IConfigurationValue<bool> OverrideExisting => Value<bool>();

    public IConfigurationValue<bool> ReplaceExistingUurloon => Value<bool>();

    public IConfigurationValue<bool> CopyMeetstaten => Value<bool>();

    public IConfigurationValue<bool> ReplaceElementAmounts => Value<bool>();

    public IConfigurationValue<int> CodeColumn => Value<int>();

    public IConfigurationValueRef<string> Mask => ValueRef<string>();
}
