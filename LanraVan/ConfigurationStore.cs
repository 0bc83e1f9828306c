using LanraVan.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LanraVan;

/// <summary>
/// The values of every scope, each scope a flat table of paths ("Print.KopvoetBestand", entries of a
/// collection as "Dialog.FormLocations[key]") to JSON values. A scope is saved as one JSON file.
/// </summary>
public class ConfigurationStore
{
    private readonly Dictionary<string, Dictionary<string, JToken>> _scopes = new(StringComparer.Ordinal);
    private readonly HashSet<string> _changed = new(StringComparer.Ordinal);

    /// <summary>
    /// The scopes the application reads, first match wins.
    /// </summary>
    public List<string> ReadOrder { get; } = [ConfigurationScope.User, ConfigurationScope.Company, ConfigurationScope.Global, ConfigurationScope.Default];

    /// <summary>
    /// Fires after every write, with the full path of the value.
    /// </summary>
    public event EventHandler<ConfigurationItemChangedEventArgs>? ValueChanged;

    public IEnumerable<string> Scopes => _scopes.Keys.ToList();

    public bool HasScope(string scope) => _scopes.ContainsKey(scope);

    public void AddScope(string scope)
    {
        if (!_scopes.ContainsKey(scope))
        {
            _scopes[scope] = new Dictionary<string, JToken>(StringComparer.Ordinal);
        }
    }

    public void RemoveScope(string scope)
    {
        _scopes.Remove(scope);
        _changed.RemoveWhere(c => c.StartsWith(scope + "|", StringComparison.Ordinal));
    }

    /// <summary>
    /// Reads a scope from a JSON file; a missing file gives an empty scope.
    /// </summary>
    public void Load(string scope, string file)
    {
        var values = new Dictionary<string, JToken>(StringComparer.Ordinal);
        if (File.Exists(file))
        {
            var json = JObject.Parse(File.ReadAllText(file));
            foreach (var property in json.Properties())
            {
                values[property.Name] = property.Value;
            }
        }

        Load(scope, values);
    }

    public void Load(string scope, IDictionary<string, JToken> values)
    {
        _scopes[scope] = new Dictionary<string, JToken>(values, StringComparer.Ordinal);
        ResetChanged(scope, string.Empty);
    }

    /// <summary>
    /// Writes a scope to a JSON file, creating its folder. The scope's changes count as saved.
    /// </summary>
    public void Save(string scope, string file)
    {
        var json = new JObject();
        if (_scopes.TryGetValue(scope, out var values))
        {
            foreach (var value in values.OrderBy(v => v.Key, StringComparer.Ordinal))
            {
                json[value.Key] = value.Value;
            }
        }

        var folder = Path.GetDirectoryName(file);
        if (!string.IsNullOrEmpty(folder))
        {
            Directory.CreateDirectory(folder);
        }

        File.WriteAllText(file, json.ToString(Formatting.Indented));
        ResetChanged(scope, string.Empty);
    }

    /// <summary>
    /// The value at path in scope; for the application's scope ("") the value of the first scope in
    /// ReadOrder that holds it. Null when none does.
    /// </summary>
    public JToken? Get(string scope, string path)
    {
        if (scope == ConfigurationScope.Effective)
        {
            foreach (var readScope in ReadOrder)
            {
                var token = Get(readScope, path);
                if (token != null)
                {
                    return token;
                }
            }

            return null;
        }

        return _scopes.TryGetValue(scope, out var values) && values.TryGetValue(path, out var found) && found.Type != JTokenType.Null
            ? found
            : null;
    }

    /// <summary>
    /// Stores value at path in scope (the application's scope writes to User); null removes it.
    /// </summary>
    public void Set(string scope, string path, JToken? value)
    {
        if (scope == ConfigurationScope.Effective)
        {
            scope = ConfigurationScope.User;
        }

        AddScope(scope);
        if (value == null || value.Type == JTokenType.Null)
        {
            _scopes[scope].Remove(path);
        }
        else
        {
            _scopes[scope][path] = value;
        }

        _changed.Add(scope + "|" + path);
        ValueChanged?.Invoke(this, new ConfigurationItemChangedEventArgs(path, scope));
    }

    /// <summary>
    /// The paths in scope that start with prefix; for the application's scope those of all scopes.
    /// </summary>
    public IEnumerable<string> Paths(string scope, string prefix)
    {
        var scopes = scope == ConfigurationScope.Effective ? ReadOrder : [scope];
        return scopes.Where(_scopes.ContainsKey)
            .SelectMany(s => _scopes[s].Keys)
            .Where(p => p.StartsWith(prefix, StringComparison.Ordinal))
            .Distinct(StringComparer.Ordinal)
            .ToList();
    }

    /// <summary>
    /// True when a value at or below path was written in scope (any scope for "") since the scope
    /// was loaded, saved or reset.
    /// </summary>
    public bool IsChanged(string scope, string path) =>
        _changed.Any(c => Matches(c, scope, path));

    public void ResetChanged(string scope, string path) =>
        _changed.RemoveWhere(c => Matches(c, scope, path));

    private static bool Matches(string change, string scope, string path)
    {
        var separator = change.IndexOf('|');
        var changeScope = change.Substring(0, separator);
        var changePath = change.Substring(separator + 1);
        return (scope == ConfigurationScope.Effective || scope == changeScope) && IsAtOrBelow(changePath, path);
    }

    /// <summary>
    /// True when path is parent itself or lies below it ("A.B" and "A[k]" lie below "A").
    /// </summary>
    public static bool IsAtOrBelow(string path, string parent) =>
        parent.Length == 0
        || path == parent
        || path.StartsWith(parent + ".", StringComparison.Ordinal)
        || path.StartsWith(parent + "[", StringComparison.Ordinal);
}
