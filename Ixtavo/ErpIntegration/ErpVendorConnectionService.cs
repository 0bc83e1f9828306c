/*
 * Fetches the available ERP vendor connections from the data service and returns them in an
 * ErpVendorConnectionsResult. It does not throw for a missing address, an error status, a
 * transport failure or unreadable JSON. It needs an absolute DataServiceUrl, sends a GET with a
 * bearer token from the ERP identity client and deserializes the body as a list.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using Ixtavo.ErpIntegration.Interfaces;
using Newtonsoft.Json;

namespace Ixtavo.ErpIntegration;

/// <summary>
/// Haalt de ERP-koppelingen op bij de dataservice ("{DataServiceUrl}/erp/vendorconnections"),
/// zoals ErpExportService daar de export heen stuurt.
/// </summary>
public class ErpVendorConnectionService : IErpVendorConnectionService
{
    private readonly IAppConfiguration _appConfiguration;
    private readonly IErpIdentityClient _identityClient;
    private readonly IHttpClientFactory _httpClientFactory;

    public ErpVendorConnectionService(IAppConfiguration appConfiguration, IErpIdentityClient identityClient, IHttpClientFactory httpClientFactory)
    {
        _appConfiguration = appConfiguration;
        _identityClient = identityClient;
        _httpClientFactory = httpClientFactory;
    }

    public async Task<ErpVendorConnectionsResult> GetErpVendorsAsync(CancellationToken cancellationToken)
    {
        if (!Uri.TryCreate(_appConfiguration.DataServiceUrl, UriKind.Absolute, out var dataService))
        {
            return ErpVendorConnectionsResult.Failure("Geen adres van de dataservice ingesteld.");
        }

        try
        {
            using var request = new HttpRequestMessage(HttpMethod.Get, new Uri(dataService, "erp/vendorconnections"));
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", await _identityClient.AcquireAccessTokenAsync());

            using var response = await _httpClientFactory.CreateClient().SendAsync(request, cancellationToken);
            var antwoord = await response.Content.ReadAsStringAsync();
            if (!response.IsSuccessStatusCode)
            {
                // The message joins status code, reason and body and is then trimmed, the same way
                // as in ErpExportService.
                return ErpVendorConnectionsResult.Failure($"{(int)response.StatusCode} {response.ReasonPhrase} {antwoord}".Trim());
            }

            // A body of "null" deserializes to null and is replaced by an empty list, so success
            // always carries a list.
            var koppelingen = JsonConvert.DeserializeObject<List<ErpVendorConnection>>(antwoord) ?? new List<ErpVendorConnection>();
            return ErpVendorConnectionsResult.Success(koppelingen);
        }
        catch (Exception e) when (e is HttpRequestException or JsonException)
        {
            // Json.NET's reader and serialization errors derive from JsonException, so malformed
            // or mismatched bodies land here as well.
            return ErpVendorConnectionsResult.Failure(e.Message);
        }
    }
}
