/*
 * Keeps the update dialog's choices: a bool collection for the columns, two code-column ints, a
 * mask, and six bool switches that select what gets updated.
 */
using LanraVan.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// Settings of the update (actualiseren) dialog; CheckUpdateColumns holds one entry per column.
/// </summary>
public class UpdateDialogConfiguration : ConfigurationBase
{
    public UpdateDialogConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    /// <summary>
    /// CheckUpdateColumns comes from Collection&lt;bool&gt;(), the value-type counterpart of
    /// CollectionRef. Its entries are IConfigurationValue&lt;bool&gt;, and nothing here fixes how
    /// many there are.
    /// </summary>
    public IConfigurationCollection<IConfigurationValue<bool>> CheckUpdateColumns => Collection<bool>();

    public IConfigurationValue<int> CodeColumn => Value<int>();

    public IConfigurationValue<int> CodeColumnExtra => Value<int>();

    public IConfigurationValueRef<string> Mask => ValueRef<string>();

    public IConfigurationValue<bool> IgnoreCase => Value<bool>();

    public IConfigurationValue<bool> UpdateAmounts => Value<bool>();

    public IConfigurationValue<bool> UpdateUurloon => Value<bool>();

    public IConfigurationValue<bool> UpdateKostenpost => Value<bool>();

    public IConfigurationValue<bool> UpdateStuurcode => Value<bool>();

    public IConfigurationValue<bool> UpdateSupplierBrutoPrijs => Value<bool>();
}
