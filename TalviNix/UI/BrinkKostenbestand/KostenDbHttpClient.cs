/*
 * Sends authenticated JSON GET and POST requests to a base address read from the KBwebapiUrl app
 * setting, and returns the body together with the status name. Before each request it acquires an
 * access token from the shared identity client and writes it into the default Authorization header
 * of the one HttpClient, so later requests on this instance carry the latest token. Non-success
 * responses yield a null body, which KostenDbClient turns into an error result.
 */
using TalviNix.Configuratie;
using TalviNix.UI.Identity;
using TalviNix.UI.Programma;
using System;
using System.Configuration;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace TalviNix.UI.BrinkKostenbestand
{
	public sealed class KostenDbHttpClient : IKostenDbHttpClient, IDisposable
	{
		private readonly HttpClient _httpClient;
		private const string MediaTypeJson = "application/json";

		public KostenDbHttpClient()
		{
			// Relative query strings passed to Get and Post are resolved against this base
			// address. A missing setting makes the Uri constructor throw here.
			_httpClient = new HttpClient
			{
				BaseAddress = new Uri(ConfigurationManager.AppSettings.Get("KBwebapiUrl"))
			};
			_httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue(MediaTypeJson));
		}
		public async Task<(string response, string statuscode)> Get(string query)
		{
			var token = await BClient._Instance.IdentityClient.AcquireAccessTokenAsync();
			_httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);

			return await CreateReturn(await _httpClient.GetAsync(query));
		}

		public async Task<(string response, string statuscode)> Post(string query, string body)
		{
			var token = await BClient._Instance.IdentityClient.AcquireAccessTokenAsync();
			_httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);

			// A null body is replaced by an empty string so StringContent can be built. It is
			// still sent as UTF-8 application/json.
			HttpContent content = new StringContent(body ?? string.Empty, Encoding.UTF8, MediaTypeJson);

			return await CreateReturn(await _httpClient.PostAsync(query, content));
		}

		private static async Task<(string response, string statuscode)> CreateReturn(HttpResponseMessage response)
		{
			// StatusCode.ToString gives the enum name, for example NotFound for a 404 response.
			string?[] statuscode = new string?[] { response.StatusCode.ToString()};
			string result = null;
			// The body is read only on a 2xx status. Otherwise it is left unread and null is
			// returned with the status name.
			if (response.IsSuccessStatusCode)
			{
				result = await response.Content.ReadAsStringAsync();
			}

			return new (result, statuscode[0]);
		}

		public void Dispose()
		{
			_httpClient?.Dispose();
		}
	}
}
