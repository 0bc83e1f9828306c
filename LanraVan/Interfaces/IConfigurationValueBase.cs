namespace LanraVan.Interfaces;

/// <summary>
/// One setting, seen without its type.
/// </summary>
public interface IConfigurationValueBase : IConfigurationItem
{
    /// <summary>
    /// The full path of the setting, e.g. "Print.KopvoetBestand".
    /// </summary>
    string Path { get; }

    bool IsChanged { get; }

    /// <summary>
    /// The value; writing it stores it in the configuration's own scope ("User" for the
    /// application's configuration).
    /// </summary>
    object? Value { get; set; }

    TValue? GetValue<TValue>();

    void SetValue<TValue>(TValue? value, string scope);
}
