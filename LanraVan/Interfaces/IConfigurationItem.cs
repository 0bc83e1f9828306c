namespace LanraVan.Interfaces;

/// <summary>
/// A setting, a section of settings or a whole configuration. ValueChanged fires for every change
/// of a value at or below this item, in any scope.
/// </summary>
public interface IConfigurationItem
{
    /// <summary>
    /// The item's own name (the property name; for an entry of a collection its key).
    /// </summary>
    string Name { get; }

    event EventHandler<ConfigurationItemChangedEventArgs> ValueChanged;
}
