namespace LanraVan.Interfaces;

/// <summary>
/// The scopes a setting can be stored in. The application reads a setting from the first scope
/// that holds it, in the order User, the user's group, Company, Global, Default. Group scopes are
/// named after their group.
/// </summary>
public static class ConfigurationScope
{
    /// <summary>
    /// The application's configuration: reads through all scopes, writes to User.
    /// </summary>
    public const string Effective = "";

    public const string User = "User";

    public const string Company = "Company";

    public const string Global = "Global";

    /// <summary>
    /// The values shipped with the program; never written.
    /// </summary>
    public const string Default = "Default";
}
