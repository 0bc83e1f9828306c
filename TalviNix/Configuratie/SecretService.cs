/*
 * Stores, reads and deletes text values as one file per key, named after the key plus ".json", in
 * the folder given by CentraleInstellingenMap. All three methods build that path through Bestand.
 */
using TalviNix.Configuratie.Interfaces;

namespace TalviNix.Configuratie;

/// <summary>
/// Keeps each text as a file "key.json" in the central settings folder.
/// </summary>
public class SecretService : ISecretService
{
    private readonly ILanraVan _lanraVan;

    public SecretService(ILanraVan lanraVan)
    {
        _lanraVan = lanraVan;
    }

    public string GetSecret(string key)
    {
        var bestand = Bestand(key);
        // A missing file gives an empty string instead of an exception, so an unset key reads as
        // empty.
        return File.Exists(bestand) ? File.ReadAllText(bestand) : string.Empty;
    }

    public void SaveSecret(string key, string value)
    {
        var bestand = Bestand(key);
        // The folder is created first because WriteAllText fails when it is absent. The call does
        // nothing when the folder already exists.
        Directory.CreateDirectory(Path.GetDirectoryName(bestand)!);
        File.WriteAllText(bestand, value);
    }

    public void DeleteSecret(string key)
    {
        var bestand = Bestand(key);
        if (File.Exists(bestand))
        {
            File.Delete(bestand);
        }
    }

    /// <summary>
    /// With no folder value, the path is just the key plus ".json", relative to the working
    /// directory.
    /// </summary>
    private string Bestand(string key) => Path.Combine(_lanraVan.CentraleInstellingenMap.Value ?? string.Empty, key + ".json");
}
