using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Ixtavo.Core.Interfaces;
using Newtonsoft.Json.Linq;
using TalviNix.BL.Brink;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;

namespace TalviNix.UI.Licentie
{
    /// <summary>
    /// The customer who holds the licence, asked of the customer system (CRM) through its named
    /// HTTP client (setting Crm.ApiUrl) for the signed-in user's company, with the user's access
    /// token. Until the request succeeds every detail is empty.
    /// </summary>
    public class CrmService : ICrmService
    {
        private readonly IHttpClientFactory _httpClientFactory = IoC.Resolve<IHttpClientFactory>();
        private readonly IIdentityClient _identityClient = IoC.Resolve<IIdentityClient>();
        private readonly IBrinkSwbProvider _brinkSwbProvider = IoC.Resolve<IBrinkSwbProvider>();

        public string KlantAdres { get; private set; } = string.Empty;

        public string KlantCrownummer { get; private set; } = string.Empty;

        public string KlantNaam { get; private set; } = string.Empty;

        public string KlantPlaats { get; private set; } = string.Empty;

        public string KlantPostcode { get; private set; } = string.Empty;

        public async Task<bool> CrmGegevensAanvragenAsync()
        {
            try
            {
                if (!await _brinkSwbProvider.LoginAsync() || string.IsNullOrEmpty(_brinkSwbProvider.CompanyId))
                {
                    return false;
                }

                HttpClient client = _httpClientFactory.CreateClient(Constants.CrmHttpClient);
                var request = new HttpRequestMessage(HttpMethod.Get, "klanten/" + Uri.EscapeDataString(_brinkSwbProvider.CompanyId));
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", await _identityClient.AcquireAccessTokenAsync());

                HttpResponseMessage response = await client.SendAsync(request);
                if (!response.IsSuccessStatusCode)
                {
                    BLogging.MeldingLoggen("Klantgegevens niet opgehaald, statuscode: " + response.StatusCode, System.Diagnostics.TraceLevel.Warning);
                    return false;
                }

                JObject klant = JObject.Parse(await response.Content.ReadAsStringAsync());
                KlantNaam = (string)klant["naam"] ?? string.Empty;
                KlantAdres = (string)klant["adres"] ?? string.Empty;
                KlantPostcode = (string)klant["postcode"] ?? string.Empty;
                KlantPlaats = (string)klant["plaats"] ?? string.Empty;
                KlantCrownummer = (string)klant["crownummer"] ?? string.Empty;
                return true;
            }
            catch (Exception ex) when (ex is HttpRequestException or Microsoft.Identity.Client.MsalException or Newtonsoft.Json.JsonException or InvalidOperationException)
            {
                BLogging.MeldingLoggen("Klantgegevens niet opgehaald", System.Diagnostics.TraceLevel.Warning, ex);
                return false;
            }
        }
    }
}
