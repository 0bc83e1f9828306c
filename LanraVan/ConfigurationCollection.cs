/*
 * A settings entry holding named sub-entries, each stored under "Path[name]", for example
 * "Recent[a]" for name "a" below "Recent". GetValues lists the store's paths with that prefix in
 * this item's scope, makes an entry for each through the supplied factory and returns a new list.
 * AddOrUpdate writes to the given scope, User by default, and Clear writes null over every entry
 * in the write scope.
 */
using LanraVan.Interfaces;

namespace LanraVan;

/// <summary>
/// A setting holding named entries; each entry is stored as "path[name]".
/// </summary>
public class ConfigurationCollection<TItem> : ConfigurationItem, IConfigurationCollection<TItem> where TItem : class, IConfigurationValueBase
{
    private readonly Func<string, TItem> _createEntry;

    /// <param name="createEntry">Makes the entry for a path "path[name]".</param>
    public ConfigurationCollection(ConfigurationStore store, string scope, string path, Func<string, TItem> createEntry)
        : base(store, scope, path)
    {
        _createEntry = createEntry;
        Values = new ConfigurationValueList<TItem>(GetValues, Clear);
    }

    public bool IsChanged => Store.IsChanged(Scope, Path);

    public ConfigurationValueList<TItem> Values { get; }

    /// <summary>
    /// The result is materialized, so it reflects the store at the time of the call.
    /// </summary>
    public IEnumerable<TItem> GetValues() =>
        Store.Paths(Scope, Path + "[")
            .Where(p => p.EndsWith("]", StringComparison.Ordinal))
            .Select(_createEntry)
            .ToList();

    public TValue? GetValue<TValue>(string name, TValue? defaultValue) => Values.GetValue(name, defaultValue);

    public void AddOrUpdate<TValue>(string name, TValue? value, string scope = ConfigurationScope.User) =>
        Store.Set(scope, EntryPath(name), ConfigurationValueBase.ToToken(value));

    public void SetValue<TValue>(string name, TValue? value, string scope = ConfigurationScope.User) =>
        AddOrUpdate(name, value, scope);

    private string EntryPath(string name) => Path + "[" + name + "]";

    private void Clear()
    {
        foreach (var path in Store.Paths(WriteScope, Path + "["))
        {
            Store.Set(WriteScope, path, null);
        }
    }
}
