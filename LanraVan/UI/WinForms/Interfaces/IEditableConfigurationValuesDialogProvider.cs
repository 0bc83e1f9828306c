using LanraVan.Interfaces;

namespace LanraVan.UI.WinForms.Interfaces;

/// <summary>
/// Edits and adds the options of a setting whose value is the key of one of them (e.g. a connection
/// name); registered under its Name as service key.
/// </summary>
public interface IEditableConfigurationValuesDialogProvider
{
    string Name { get; }

    void StartEditDialog(IConfigurationValueBase configurationValue, ConfigurationAttribute attribute, IEditableConfigurationValuesProvider editableConfigurationValuesProvider, IConfigurationControl configurationControl);

    /// <summary>
    /// Returns the added option, or null when nothing was added.
    /// </summary>
    ConfigurationOptionValue? StartNewDialog(IConfigurationValueBase configurationValue, ConfigurationAttribute attribute, IEditableConfigurationValuesProvider editableConfigurationValuesProvider, IConfigurationControl configurationControl);
}
