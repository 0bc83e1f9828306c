/*
 * Accessor for a value-type setting. Value reads this item's scope and is null when the store
 * holds nothing, and writes to Value go to WriteScope. DefaultValue reads the Default scope, and
 * SetValue writes to a chosen scope, User unless another is given.
 */
using LanraVan.Interfaces;

namespace LanraVan;

public class ConfigurationValue<T> : ConfigurationValueBase, IConfigurationValue<T> where T : struct
{
    public ConfigurationValue(ConfigurationStore store, string scope, string path)
        : base(store, scope, path, typeof(T))
    {
    }

    public T? Value
    {
        get => (T?)ReadValue(Scope, typeof(T));
        set => WriteValue(WriteScope, value);
    }

    public T? DefaultValue => (T?)ReadValue(ConfigurationScope.Default, typeof(T));

    public void SetValue(T? user, string scope = ConfigurationScope.User) => WriteValue(scope, user);

    public T? GetValue() => Value;

    public override string ToString() => Value?.ToString() ?? string.Empty;
}
