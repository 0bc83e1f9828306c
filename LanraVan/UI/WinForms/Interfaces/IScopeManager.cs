namespace LanraVan.UI.WinForms.Interfaces;

/// <summary>
/// Tells which group scopes are in use.
/// </summary>
public interface IScopeManager
{
    bool IsActive(string scope);
}
