namespace LanraVan.Interfaces;

public class ConfigurationItemChangedEventArgs : EventArgs
{
    public ConfigurationItemChangedEventArgs(string name, string scope)
    {
        Name = name;
        Scope = scope;
    }

    /// <summary>
    /// The full path of the changed value, sections joined by dots, e.g. "Location.FileLocationBegrotingen".
    /// </summary>
    public string Name { get; }

    /// <summary>
    /// The scope the value was written to ("User", "Company", ...).
    /// </summary>
    public string Scope { get; }
}
