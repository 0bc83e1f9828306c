/*
 * Stores three ints for the copy-column dialog: the source and target column indexes and a
 * ReplaceAction code. Nothing here checks their range or how the two indexes relate.
 */
using LanraVan.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// Settings of the copy-column dialog.
/// </summary>
public class CopyColumnDialogConfiguration : ConfigurationBase
{
    public CopyColumnDialogConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    public IConfigurationValue<int> FromColumnIndex => Value<int>();

    public IConfigurationValue<int> ToColumnIndex => Value<int>();

    public IConfigurationValue<int> ReplaceAction => Value<int>();
}
