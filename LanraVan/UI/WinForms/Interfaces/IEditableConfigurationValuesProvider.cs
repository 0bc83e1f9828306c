namespace LanraVan.UI.WinForms.Interfaces;

/// <summary>
/// The options a setting can refer to, kept per scope.
/// </summary>
public interface IEditableConfigurationValuesProvider
{
    IEnumerable<ConfigurationOptionValue> GetValues(string scope);

    /// <summary>
    /// Adds an option; false when the key already exists in scope.
    /// </summary>
    Task<bool> AddValueAsync(string key, string value, string scope);

    /// <summary>
    /// Replaces the option oldKey by newKey with value; false when newKey is another existing option.
    /// </summary>
    Task<bool> UpdateValueAsync(string oldKey, string newKey, string value, string scope);
}
