/*
 * Holds the last budget and reference budget names, an int BegrotingenMRUCount and a
 * BegrotingenMRU string collection.
 */
using LanraVan.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// The recent files when budgets are stored in SQL Server.
/// </summary>
public class SqlConfiguration : ConfigurationBase
{
    public SqlConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    public IConfigurationValueRef<string> LastBegroting => ValueRef<string>();

    public IConfigurationValueRef<string> LastReferentieBegroting => ValueRef<string>();

    /// <summary>
    /// BegrotingenMRUCount is a separate int; nothing in this class limits the collection's size to
    /// it.
    /// </summary>
    public IConfigurationValue<int> BegrotingenMRUCount => Value<int>();

    public IConfigurationCollection<IConfigurationValueRef<string>> BegrotingenMRU => CollectionRef<string>();
}
