namespace LanraVan;

/// <summary>
/// One option of an editable values provider: the key a setting stores and the value behind it.
/// </summary>
public class ConfigurationOptionValue
{
    public ConfigurationOptionValue(object key, string value)
    {
        Key = key;
        Value = value;
    }

    public object Key { get; }

    public string Value { get; }

    public override string ToString() => Key?.ToString() ?? string.Empty;
}
