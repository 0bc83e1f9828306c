/*
 * Holds the search-and-replace dialog's options and running state: search and replace texts,
 * direction and scope switches, and ints for the column, start row, start column and ReplaceCount.
 * The switches are independent values. SearchAllColumns, SearchAllRows and SearchSelectedRows can
 * all be set at once, because nothing here makes them exclusive.
 */
using LanraVan.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// Settings and state of the search-and-replace dialog.
/// </summary>
public class ReplaceConfiguration : ConfigurationBase
{
    public ReplaceConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    public IConfigurationValue<int> ColumnIndex => Value<int>();

    public IConfigurationValue<bool> SearchDown => Value<bool>();

    public IConfigurationValue<bool> AskToReplace => Value<bool>();

    public IConfigurationValue<bool> IgnoreCasing => Value<bool>();

    public IConfigurationValue<bool> ReplaceAll => Value<bool>();

    public IConfigurationValue<bool> SearchSelectedRows => Value<bool>();

    public IConfigurationValue<bool> SearchAllColumns => Value<bool>();

    public IConfigurationValue<bool> SearchAllRows => Value<bool>();

    public IConfigurationValueRef<string> ReplaceText => ValueRef<string>();

    public IConfigurationValueRef<string> SearchText => ValueRef<string>();

    public IConfigurationValue<bool> Search => Value<bool>();

    public IConfigurationValue<bool> UseOpmaakDecimals => Value<bool>();

    public IConfigurationValue<int> StartRow => Value<int>();

    public IConfigurationValue<int> StartColumn => Value<int>();

    /// <summary>
    /// ReplaceCount is an Int32 like StartRow and StartColumn, so its range is that of Int32.
    /// </summary>
    public IConfigurationValue<int> ReplaceCount => Value<int>();
}
