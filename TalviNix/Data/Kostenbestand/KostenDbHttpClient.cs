/*
 * Performs authenticated JSON requests against the cost database and reduces each response to its
 * body text plus the name of its status code. Get and Post each take a client named
 * "KostenbestandClient" from the factory, ask for JSON, and attach a freshly acquired bearer token
 * before sending. CreateReturn reads the body only for success statuses, so callers can treat null
 * content as failure.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using TalviNix.DependencyConfiguration;
using Ixtavo.Core.Interfaces;

namespace TalviNix.Data.Kostenbestand
{
    public sealed class KostenDbHttpClient : IKostenDbHttpClient
    {
        private readonly IHttpClientFactory _httpClientFactory = IoC.Resolve<IHttpClientFactory>();
        private readonly IIdentityClient _identityClient = IoC.Resolve<IIdentityClient>();

        /// <summary>
        /// Used both as the Accept type and as the content type of POST bodies.
        /// </summary>
        private const string MediaTypeJson = "application/json";

        public async Task<(string? content, string statusCode)> Get(string query)
        {
            // The factory returns a new client instance on each call, so the headers added below
            // apply only to this request.
            using var httpClient = _httpClientFactory.CreateClient("KostenbestandClient");
            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue(MediaTypeJson));
            // A token is requested on every call. Nothing is cached in this class.
            var token = await _identityClient.AcquireAccessTokenAsync();
            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
            return await CreateReturn(await httpClient.GetAsync(query));
        }

        public async Task<(string? content, string statusCode)> Post(string query, string? body)
        {
            using var httpClient = _httpClientFactory.CreateClient("KostenbestandClient");
            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue(MediaTypeJson));
            var token = await _identityClient.AcquireAccessTokenAsync();
            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
            HttpResponseMessage response;
            if (body != null)
            {
                using var postContent = new StringContent(body, Encoding.UTF8, MediaTypeJson);
                // Post prefixes the path with "/api/", while Get sends its argument unchanged, so
                // callers must pass different path forms to the two methods.
                response = await httpClient.PostAsync($"/api/{query}", postContent);
            }
            else
            {
                response = await httpClient.PostAsync($"/api/{query}", null);
            }
            return await CreateReturn(response);
        }

        private static async Task<(string? content, string statusCode)> CreateReturn(HttpResponseMessage response)
        {
            // The enum name is used, for example "NotFound" for 404. A code with no named value
            // becomes its number as text.
            var statuscode = response.StatusCode.ToString();
            string? content = null;

            // For error statuses the body is never read and content stays null. A successful reply
            // with an empty body returns an empty string.
            if (response.IsSuccessStatusCode)
            {
                content = await response.Content.ReadAsStringAsync();
            }

            return (content, statuscode);
        }
    }
}
