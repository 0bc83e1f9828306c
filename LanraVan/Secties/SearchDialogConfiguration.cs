/*
 * Stores four independent bool switches for the search dialog, each from Value<bool>().
 * OnlyWholeWords and IgnoreCapitals can be combined freely, since no rule here links them.
 */
using LanraVan.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// Settings of the search dialog.
/// </summary>
public class SearchDialogConfiguration : ConfigurationBase
{
    public SearchDialogConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    public IConfigurationValue<bool> OnlyWholeWords => Value<bool>();

    public IConfigurationValue<bool> IgnoreCapitals => Value<bool>();

    public IConfigurationValue<bool> SelectResults => Value<bool>();

    public IConfigurationValue<bool> OnlySelected => Value<bool>();
}
