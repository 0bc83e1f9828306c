/*
 * Keeps the merge dialog's reference budget path, a frequency, a code column and a sort switch.
 */
using LanraVan.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// Settings of the merge dialog.
/// </summary>
public class MergeDialogConfiguration : ConfigurationBase
{
    public MergeDialogConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    public IConfigurationValueRef<string> ReferentieBegrotingPath => ValueRef<string>();

    /// <summary>
    /// Frequency is the only decimal in these sections. Read through Value&lt;decimal&gt;(), it
    /// keeps exact base-10 digits instead of double rounding.
    /// </summary>
    public IConfigurationValue<decimal> Frequency => Value<decimal>();

    public IConfigurationValue<int> CodeColumn => Value<int>();

    public IConfigurationValue<bool> SortElements => Value<bool>();
}
