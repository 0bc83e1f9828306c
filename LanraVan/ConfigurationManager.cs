/*
 * Keeps one configuration object per scope over a shared ConfigurationStore. The four fixed scopes
 * are created in the constructor. Group scopes come from JSON files in the group folder, one file
 * per group, and Company can be added later. UpdateGroupConfigurations then brings the store's
 * group scopes in line with the groups held here.
 */
using LanraVan.Interfaces;

namespace LanraVan;

/// <summary>
/// The configurations of all scopes over one store. The application's (""), User, Global and
/// Company configurations always exist; group configurations are added per group.
/// </summary>
public class ConfigurationManager : IConfigurationManager
{
    private static readonly string[] s_VasteScopes =
        [ConfigurationScope.Effective, ConfigurationScope.User, ConfigurationScope.Global, ConfigurationScope.Company];

    private readonly ConfigurationStore _store;
    private readonly Func<string, IConfigurationBase> _createConfiguration;
    private readonly Func<string> _groupFolder;

    /// <param name="createConfiguration">Makes the configuration of a scope.</param>
    /// <param name="groupFolder">The folder with one settings file per group.</param>
    public ConfigurationManager(ConfigurationStore store, Func<string, IConfigurationBase> createConfiguration, Func<string> groupFolder)
    {
        _store = store;
        _createConfiguration = createConfiguration;
        _groupFolder = groupFolder;

        // The property initializer runs before the constructor body, so Configurations already
        // exists when it is filled here.
        foreach (var scope in s_VasteScopes)
        {
            Configurations[scope] = createConfiguration(scope);
        }
    }

    public IDictionary<string, IConfigurationBase> Configurations { get; } = new Dictionary<string, IConfigurationBase>(StringComparer.Ordinal);

    /// <summary>
    /// The group scopes in the store.
    /// </summary>
    public IEnumerable<string> GroupScopes => _store.Scopes.Where(IsGroupScope);

    public void AddAllGroupConfigurations()
    {
        var folder = _groupFolder();
        if (!Directory.Exists(folder))
        {
            return;
        }

        // The file name without its extension is the group scope, so "Sales.json" gives scope
        // "Sales". A group already held is neither reloaded nor replaced.
        foreach (var file in Directory.GetFiles(folder, "*.json"))
        {
            var group = Path.GetFileNameWithoutExtension(file);
            if (!Configurations.ContainsKey(group))
            {
                _store.Load(group, file);
                Configurations[group] = _createConfiguration(group);
            }
        }
    }

    public void UpdateCompanyConfiguration()
    {
        _store.AddScope(ConfigurationScope.Company);
        if (!Configurations.ContainsKey(ConfigurationScope.Company))
        {
            Configurations[ConfigurationScope.Company] = _createConfiguration(ConfigurationScope.Company);
        }
    }

    public void UpdateGroupConfigurations()
    {
        var groups = Configurations.Keys.Where(IsGroupScope).ToList();
        // The scopes are copied to a list before removal, so the store's scopes are not changed
        // while they are being enumerated.
        foreach (var scope in GroupScopes.Where(s => !groups.Contains(s)).ToList())
        {
            _store.RemoveScope(scope);
        }

        foreach (var group in groups)
        {
            _store.AddScope(group);
        }
    }

    /// <summary>
    /// Any scope that is neither one of the fixed scopes nor the Default scope counts as a group.
    /// </summary>
    private static bool IsGroupScope(string scope) =>
        !s_VasteScopes.Contains(scope) && scope != ConfigurationScope.Default;
}
