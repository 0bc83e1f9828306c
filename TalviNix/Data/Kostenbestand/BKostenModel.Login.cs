using Microsoft.Extensions.Logging;
using Microsoft.Identity.Client;

namespace TalviNix.Data.Kostenbestand
{
    public partial class BKostenModel
    {
        /// <summary>
        /// Inloggen bij de kostenbestand API: gelukt als de aanmelding een toegangstoken geeft.
        /// </summary>
        /// <returns>Ingelogd of niet</returns>
        public bool Login()
        {
            // Eerst terugzetten, zodat een afgebroken of mislukte aanmelding niet ingelogd achterlaat.
            Ingelogd = false;

            try
            {
                string token = _asyncHelper.RunSync(() => _identityClient.AcquireAccessTokenAsync());
                Ingelogd = !string.IsNullOrEmpty(token);
            }
            catch (MsalException e)
            {
                _logger.LogError(e, "Fout bij inloggen kostenbestand: {melding}", e.Message);
            }

            return Ingelogd;
        }
    }
}
