/*
 * Accessor for a reference-type setting, such as a string, with the same scope rules as
 * ConfigurationValue. Reads use the item's scope, Value writes go to WriteScope, DefaultValue
 * reads the Default scope, and SetValue writes to a chosen scope.
 */
using LanraVan.Interfaces;

namespace LanraVan;

public class ConfigurationValueRef<T> : ConfigurationValueBase, IConfigurationValueRef<T> where T : class
{
    public ConfigurationValueRef(ConfigurationStore store, string scope, string path)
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

    public override string ToString() => Value?.ToString() ?? string.Empty;
}
