namespace TalviNix.Configuratie.Interfaces;

/// <summary>
/// The central store of named texts shared by all users (group settings, the user-group list).
/// </summary>
public interface ISecretService
{
    /// <summary>
    /// The text under key; empty when there is none.
    /// </summary>
    string GetSecret(string key);

    void SaveSecret(string key, string value);

    void DeleteSecret(string key);
}
