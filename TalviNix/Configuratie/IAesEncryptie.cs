namespace TalviNix.Configuratie;

public interface IAesEncryptie
{
    /// <summary>
    /// The text encrypted with the installation's key, as base64; the same text always gives the
    /// same result, so encrypted values can be compared.
    /// </summary>
    string EncryptString(string tekst);

    /// <summary>
    /// The text EncryptString gave the encrypted value for.
    /// </summary>
    string DecryptString(string versleuteld);
}
