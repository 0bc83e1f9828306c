/*
 * Keeps the compress dialog's last choices: three bool switches and two int code columns, each
 * exposed through the base class's Value<T>() helper.
 */
using LanraVan.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// Settings of the compress dialog.
/// </summary>
public class CompressDialogConfiguration : ConfigurationBase
{
    public CompressDialogConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    public IConfigurationValue<bool> WithinElementOnly => Value<bool>();

    public IConfigurationValue<bool> RemoveComment => Value<bool>();

    public IConfigurationValue<bool> RemoveEmptyElement => Value<bool>();

    /// <summary>
    /// CodeColumn1 and CodeColumn2 are independent ints, and nothing here ties them together or
    /// bounds them.
    /// </summary>
    public IConfigurationValue<int> CodeColumn1 => Value<int>();

    public IConfigurationValue<int> CodeColumn2 => Value<int>();
}
