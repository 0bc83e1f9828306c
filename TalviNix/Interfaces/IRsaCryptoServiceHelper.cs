using System.Security.Cryptography;

namespace TalviNix.Interfaces;

/// <summary>
/// The public key of the licence server, against which activation tokens are checked.
/// </summary>
public interface IRsaCryptoServiceHelper
{
    RSACryptoServiceProvider MaakRSACryptoServiceProvider();
}
