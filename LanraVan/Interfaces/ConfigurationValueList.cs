namespace LanraVan.Interfaces;

/// <summary>
/// The entries of a collection setting as one scope (or the application, reading through all
/// scopes) sees them. The list is read from the configuration on every enumeration.
/// </summary>
public class ConfigurationValueList<TItem> : IEnumerable<TItem> where TItem : class, IConfigurationValueBase
{
    private readonly Func<IEnumerable<TItem>> _entries;
    private readonly Action _clear;

    public ConfigurationValueList(Func<IEnumerable<TItem>> entries, Action clear)
    {
        _entries = entries;
        _clear = clear;
    }

    public int Count => _entries().Count();

    /// <summary>
    /// Removes every entry from the scope this list writes to.
    /// </summary>
    public void Clear() => _clear();

    /// <summary>
    /// The value of the entry with this name, or defaultValue when there is none or it holds null.
    /// </summary>
    public TValue? GetValue<TValue>(string name, TValue? defaultValue)
    {
        var entry = _entries().FirstOrDefault(e => e.Name == name);
        if (entry == null)
        {
            return defaultValue;
        }

        var value = entry.GetValue<TValue>();
        return value == null ? defaultValue : value;
    }

    public IEnumerator<TItem> GetEnumerator() => _entries().GetEnumerator();

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
}
