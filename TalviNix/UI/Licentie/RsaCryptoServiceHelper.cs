using System.Security.Cryptography;
using TalviNix.Interfaces;

namespace TalviNix.UI.Licentie
{
    /// <summary>
    /// The licence server's public key as LicentieActivatie reads it (setting IxtavoApiSigningKey or
    /// the key of the resources).
    /// </summary>
    public class RsaCryptoServiceHelper : IRsaCryptoServiceHelper
    {
        public RSACryptoServiceProvider MaakRSACryptoServiceProvider()
        {
            return LicentieActivatie.MaakRSACryptoServiceProvider();
        }
    }
}
