/*
 * Fetches the signed-in user's company users and groups from the account portal and returns them
 * synchronously. Both public methods go through Vraag, which runs VraagAsync through the async
 * helper. VraagAsync sends a GET to the route below the MijnIxtavoUrl app setting, attaches a
 * bearer token from the identity client and deserializes the JSON body.
 */
using System.Configuration;
using System.Net.Http;
using System.Net.Http.Headers;
using Ixtavo.Core.Interfaces;
using Newtonsoft.Json;
using TalviNix.Interfaces;

namespace Ixtavo.Core;

/// <summary>
/// Vraagt het accountportaal (instelling MijnIxtavoUrl) met het toegangstoken van de aangemelde
/// gebruiker naar de gebruikers ("users") en groepen ("groups") van zijn bedrijf.
/// </summary>
public class MijnIxtavoClient : IMijnIxtavoClient
{
    private readonly IIdentityClient _identityClient;
    private readonly IHttpClientFactory _httpClientFactory;
    private readonly IAsyncHelper _asyncHelper;

    public MijnIxtavoClient(IIdentityClient identityClient, IHttpClientFactory httpClientFactory, IAsyncHelper asyncHelper)
    {
        _identityClient = identityClient;
        _httpClientFactory = httpClientFactory;
        _asyncHelper = asyncHelper;
    }

    public IEnumerable<IMijnIxtavoUser> GetAllIxtavoUsers() => Vraag<List<MijnIxtavoUser>>("users");

    public IEnumerable<IMijnIxtavoGroup> GetAllGroups() => Vraag<List<MijnIxtavoGroup>>("groups");

    private T Vraag<T>(string route) => _asyncHelper.RunSync(() => VraagAsync<T>(route));

    private async Task<T> VraagAsync<T>(string route)
    {
        // The route is resolved relative to the setting, so a base ending in "/api/" gives
        // "/api/users", while "/api" gives "/users". A missing or relative setting makes the Uri
        // constructor throw.
        using var request = new HttpRequestMessage(HttpMethod.Get, new Uri(new Uri(ConfigurationManager.AppSettings["MijnIxtavoUrl"]), route));
        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", await _identityClient.AcquireAccessTokenAsync());

        using var response = await _httpClientFactory.CreateClient().SendAsync(request);
        // Any non-success status throws HttpRequestException to the caller instead of returning an
        // empty list.
        response.EnsureSuccessStatusCode();
        return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync())!;
    }
}
