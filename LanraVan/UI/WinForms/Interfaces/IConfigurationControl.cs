namespace LanraVan.UI.WinForms.Interfaces;

/// <summary>
/// A control that edits settings in one scope at a time.
/// </summary>
public interface IConfigurationControl
{
    /// <summary>
    /// The scope whose settings are shown and edited ("Company", "Global", a group, ...).
    /// </summary>
    string SelectedScope { get; }
}
