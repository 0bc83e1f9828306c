namespace LanraVan;

/// <summary>
/// Tells the configuration control how a setting is edited: by a dialog provider (resolved by its
/// key) or by picking from the values of an editable values provider.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class ConfigurationAttribute : Attribute
{
    /// <summary>
    /// Key of the IConfigurationDialogProvider that edits the value.
    /// </summary>
    public string? DialogProvider { get; set; }

    /// <summary>
    /// Key of the IEditableConfigurationValuesDialogProvider that edits and adds the options.
    /// </summary>
    public string? EditableValuesDialogProvider { get; set; }

    /// <summary>
    /// Only shown to and edited in these scopes (comma separated); empty for all.
    /// </summary>
    public string Scopes { get; set; } = string.Empty;
}
