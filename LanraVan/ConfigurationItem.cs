using LanraVan.Interfaces;

namespace LanraVan;

/// <summary>
/// Base of every setting, section and configuration: where it lives in the store and in which
/// scope it reads and writes.
/// </summary>
public abstract class ConfigurationItem : IConfigurationItem
{
    private EventHandler<ConfigurationItemChangedEventArgs>? _valueChanged;

    protected ConfigurationItem(ConfigurationStore store, string scope, string path)
    {
        Store = store;
        Scope = scope;
        Path = path;
        Name = NameOf(path);
    }

    public ConfigurationStore Store { get; }

    /// <summary>
    /// The scope this item reads ("" reads through all scopes).
    /// </summary>
    public string Scope { get; }

    public string Path { get; }

    public string Name { get; }

    /// <summary>
    /// The scope a plain write goes to: the item's own scope, User for the application's
    /// configuration.
    /// </summary>
    protected string WriteScope => Scope == ConfigurationScope.Effective ? ConfigurationScope.User : Scope;

    public event EventHandler<ConfigurationItemChangedEventArgs> ValueChanged
    {
        add
        {
            if (_valueChanged == null)
            {
                Store.ValueChanged += OnStoreValueChanged;
            }

            _valueChanged += value;
        }
        remove
        {
            _valueChanged -= value;
            if (_valueChanged == null)
            {
                Store.ValueChanged -= OnStoreValueChanged;
            }
        }
    }

    private void OnStoreValueChanged(object? sender, ConfigurationItemChangedEventArgs e)
    {
        if (ConfigurationStore.IsAtOrBelow(e.Name, Path))
        {
            _valueChanged?.Invoke(this, e);
        }
    }

    protected string ChildPath(string name) => Path.Length == 0 ? name : Path + "." + name;

    private static string NameOf(string path)
    {
        if (path.EndsWith("]", StringComparison.Ordinal))
        {
            var open = path.LastIndexOf('[');
            return path.Substring(open + 1, path.Length - open - 2);
        }

        return path.Substring(path.LastIndexOf('.') + 1);
    }
}
