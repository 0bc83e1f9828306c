namespace LanraVan.Interfaces;

/// <summary>
/// A setting of a reference type. Value is null when no scope holds the setting.
/// </summary>
public interface IConfigurationValueRef<T> : IConfigurationValueBase where T : class
{
    new T? Value { get; set; }

    /// <summary>
    /// The value shipped with the program.
    /// </summary>
    T? DefaultValue { get; }

    void SetValue(T? user, string scope = ConfigurationScope.User);
}
