namespace TalviNix.Configuratie.Interfaces;

/// <summary>
/// The keys under which the central store keeps its texts.
/// </summary>
public interface ISecretKeyProvider
{
    string UserGroupListKey { get; }

    /// <summary>
    /// The key of the settings of a group.
    /// </summary>
    string GetGroupSettingsKey(string groupName);
}
