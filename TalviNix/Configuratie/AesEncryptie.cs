/*
 * Encrypts strings with AES into Base64 text and decrypts them back. Each call builds a fresh Aes
 * whose key and IV come from one 48-byte value stored as Base64 in the Global settings. The first
 * use creates that value and saves it.
 */
using System.Security.Cryptography;
using System.Text;
using LanraVan.Interfaces;
using TalviNix.Configuratie.Interfaces;

namespace TalviNix.Configuratie;

/// <summary>
/// AES with the installation's key, kept in the Global settings (Encryptiesleutel); the key is
/// made once, on first use.
/// </summary>
public class AesEncryptie : IAesEncryptie
{
    private readonly ILanraVanManager _lanraVanManager;

    public AesEncryptie(ILanraVanManager lanraVanManager)
    {
        _lanraVanManager = lanraVanManager;
    }

    public string EncryptString(string tekst)
    {
        using var aes = MaakAes();
        using var encryptor = aes.CreateEncryptor();
        // The text is turned into UTF-8 and then Base64, and DecryptString undoes both steps in
        // reverse order.
        var bytes = Encoding.UTF8.GetBytes(tekst);
        return Convert.ToBase64String(encryptor.TransformFinalBlock(bytes, 0, bytes.Length));
    }

    public string DecryptString(string versleuteld)
    {
        using var aes = MaakAes();
        using var decryptor = aes.CreateDecryptor();
        // Text that is not valid Base64 throws FormatException. A different key or altered data
        // usually fails the padding check with CryptographicException.
        var bytes = Convert.FromBase64String(versleuteld);
        return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(bytes, 0, bytes.Length));
    }

    private Aes MaakAes()
    {
        var aes = Aes.Create();
        var sleutel = Sleutel();
        // Bytes 0–31 form the 256-bit key and bytes 32–47 the 16-byte IV, so the same stored value
        // always gives the same key and IV.
        aes.Key = sleutel.Take(32).ToArray();
        aes.IV = sleutel.Skip(32).Take(16).ToArray();
        return aes;
    }

    private byte[] Sleutel()
    {
        var global = (ILanraVan)_lanraVanManager.ConfigurationManager.Configurations[ConfigurationScope.Global];
        // An existing value is reused, so earlier text stays decryptable. Replacing or clearing it
        // makes all earlier text unreadable.
        if (global.Encryptiesleutel.Value is { } bestaand)
        {
            return Convert.FromBase64String(bestaand);
        }

        // 48 bytes from the cryptographic generator cover both the key and the IV.
        var sleutel = new byte[48];
        using (var random = RandomNumberGenerator.Create())
        {
            random.GetBytes(sleutel);
        }

        // The value is saved before it is returned, so later calls read this same value back.
        global.Encryptiesleutel.SetValue(Convert.ToBase64String(sleutel), ConfigurationScope.Global);
        _lanraVanManager.SlaCentraleInstellingenOp();
        return sleutel;
    }
}
