using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using Ixtavo.IBArtikelenService.Interfaces;

namespace Ixtavo.IBArtikelenService.Business;

/// <summary>
/// Asks the calculation web API (CalculerenApiUrl) for article data, signed in with the user's
/// access token.
/// </summary>
public class IBApiClient
{
    private readonly IConfigurationValues _configurationValues;
    private readonly IIdentityClient _identityClient;
    private readonly IHttpClientFactory _httpClientFactory;

    public IBApiClient(IConfigurationValues configurationValues, IIdentityClient identityClient, IHttpClientFactory httpClientFactory)
    {
        _configurationValues = configurationValues;
        _identityClient = identityClient;
        _httpClientFactory = httpClientFactory;
    }

    /// <summary>
    /// GETs path (relative to the API, with its query) and returns the status and the body.
    /// </summary>
    public async Task<(HttpStatusCode StatusCode, string Body)> GetAsync(string path, CancellationToken cancellationToken)
    {
        var basis = new Uri(_configurationValues.CalculerenApiUrl.TrimEnd('/') + "/");
        using var request = new HttpRequestMessage(HttpMethod.Get, new Uri(basis, path));
        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", await _identityClient.AcquireAccessTokenAsync());

        using var response = await _httpClientFactory.CreateClient().SendAsync(request, cancellationToken);
        return (response.StatusCode, await response.Content.ReadAsStringAsync());
    }

    public static string Query(params (string Naam, string Waarde)[] parameters) =>
        string.Join("&", parameters.Select(p => p.Naam + "=" + Uri.EscapeDataString(p.Waarde ?? string.Empty)));
}
