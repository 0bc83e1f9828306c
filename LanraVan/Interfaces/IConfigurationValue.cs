namespace LanraVan.Interfaces;

/// <summary>
/// A setting of a value type. Value is null when no scope holds the setting.
/// </summary>
public interface IConfigurationValue<T> : IConfigurationValueBase where T : struct
{
    new T? Value { get; set; }

    /// <summary>
    /// The value shipped with the program.
    /// </summary>
    T? DefaultValue { get; }

    void SetValue(T? user, string scope = ConfigurationScope.User);

    /// <summary>
    /// The value, as Value.
    /// </summary>
    T? GetValue();
}
