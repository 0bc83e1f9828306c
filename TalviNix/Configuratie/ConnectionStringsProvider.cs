/*
 * Lists and edits the named connection strings of one scope as option values. GetValues turns each
 * entry into a name/value pair, AddValueAsync refuses a name that already exists, and
 * UpdateValueAsync changes or renames an entry. All work runs synchronously, and the returned
 * tasks are already complete.
 */
using LanraVan;
using LanraVan.UI.WinForms.Interfaces;
using TalviNix.Configuratie.Interfaces;

namespace TalviNix.Configuratie;

/// <summary>
/// The named SQL Server connection strings (ConnectionStrings) of each scope, the options of
/// DatabaseVerbindingsnaam.
/// </summary>
public class ConnectionStringsProvider : IEditableConfigurationValuesProvider
{
    private readonly ILanraVanManager _lanraVanManager;

    public ConnectionStringsProvider(ILanraVanManager lanraVanManager)
    {
        _lanraVanManager = lanraVanManager;
    }

    /// <summary>
    /// A null value becomes an empty string, and ToList takes a snapshot of the entries.
    /// </summary>
    public IEnumerable<ConfigurationOptionValue> GetValues(string scope) =>
        Configuratie(scope).ConnectionStrings.GetValues()
            .Select(v => new ConfigurationOptionValue(v.Name, v.Value ?? string.Empty))
            .ToList();

    public Task<bool> AddValueAsync(string key, string value, string scope)
    {
        var connectionStrings = Configuratie(scope).ConnectionStrings;
        // Names are compared with ==, which is ordinal and case-sensitive, so "Main" and "main"
        // are two different entries.
        if (connectionStrings.GetValues().Any(v => v.Name == key))
        {
            return Task.FromResult(false);
        }

        connectionStrings.AddOrUpdate(key, value, scope);
        return Task.FromResult(true);
    }

    public Task<bool> UpdateValueAsync(string oldKey, string newKey, string value, string scope)
    {
        var connectionStrings = Configuratie(scope).ConnectionStrings;
        // Renaming to a name already in use returns false and changes nothing. Keeping the same
        // name only updates the value.
        if (oldKey != newKey && connectionStrings.GetValues().Any(v => v.Name == newKey))
        {
            return Task.FromResult(false);
        }

        if (oldKey != newKey)
        {
            // The old name is given a null value before the value is written under the new name.
            connectionStrings.AddOrUpdate<string>(oldKey, null, scope);
        }

        connectionStrings.AddOrUpdate(newKey, value, scope);
        return Task.FromResult(true);
    }

    /// <summary>
    /// The scope string indexes Configurations directly, and the cast throws if that entry does not
    /// implement ILanraVan.
    /// </summary>
    private ILanraVan Configuratie(string scope) =>
        (ILanraVan)_lanraVanManager.ConfigurationManager.Configurations[scope];
}
