/*
 * Shared reading and writing for one setting path, with values kept in the store as JSON tokens.
 * ReadValue converts a scope's token to the requested type, unwrapping Nullable so an int? setting
 * is read as int. It returns null when the store has no token. ToToken turns null into a null
 * token and anything else into a token through JToken.FromObject.
 */
using LanraVan.Interfaces;
using Newtonsoft.Json.Linq;

namespace LanraVan;

public abstract class ConfigurationValueBase : ConfigurationItem, IConfigurationValueBase
{
    protected ConfigurationValueBase(ConfigurationStore store, string scope, string path, Type valueType)
        : base(store, scope, path)
    {
        ValueType = valueType;
    }

    /// <summary>
    /// The type of the value (without Nullable).
    /// </summary>
    public Type ValueType { get; }

    public bool IsChanged => Store.IsChanged(Scope, Path);

    /// <summary>
    /// The untyped accessor reads with ValueType and writes to WriteScope.
    /// </summary>
    object? IConfigurationValueBase.Value
    {
        get => ReadValue(Scope, ValueType);
        set => Store.Set(WriteScope, Path, ToToken(value));
    }

    public TValue? GetValue<TValue>() => (TValue?)ReadValue(Scope, typeof(TValue));

    public void SetValue<TValue>(TValue? value, string scope) => Store.Set(scope, Path, ToToken(value));

    /// <summary>
    /// The value shipped with the program.
    /// </summary>
    public object? DefaultObject => ReadValue(ConfigurationScope.Default, ValueType);

    protected object? ReadValue(string scope, Type type) => Store.Get(scope, Path)?.ToObject(Nullable.GetUnderlyingType(type) ?? type);

    protected void WriteValue(string scope, object? value) => Store.Set(scope, Path, ToToken(value));

    public static JToken? ToToken(object? value) => value == null ? null : JToken.FromObject(value);
}
