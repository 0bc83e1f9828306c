using LanraVan.Interfaces;

namespace LanraVan.UI.WinForms.Interfaces;

/// <summary>
/// Edits a setting with a dialog of its own; registered under its Name as service key.
/// </summary>
public interface IConfigurationDialogProvider
{
    string Name { get; }

    void StartDialog(IConfigurationValueBase configurationValue, ConfigurationAttribute attribute, object ownerControl);
}
