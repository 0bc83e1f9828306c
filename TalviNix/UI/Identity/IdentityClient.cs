using System.Configuration;
using System.Net.Http;
using Ixtavo.Core.Interfaces;
using Microsoft.Identity.Client;
using Newtonsoft.Json.Linq;
using TalviNix.BL.Brink;

namespace TalviNix.UI.Identity;

/// <summary>
/// Signs the machine's user in at the sign-in service (setting IxtavoIdentityUrl) and hands out its
/// id token and access token. The tokens are kept for the whole program, like a sign-in's token
/// cache, and asked for again shortly before they expire. A refusal of the service is raised as
/// the MsalServiceException the callers handle, and so is a service that cannot be reached.
/// </summary>
public class IdentityClient : IIdentityClient
{
	private static readonly TimeSpan s_Marge = TimeSpan.FromMinutes(5);
	private static readonly SemaphoreSlim s_Slot = new(1, 1);

	private static string? s_IdToken;
	private static string? s_AccessToken;
	private static DateTime s_VerlooptOp = DateTime.MinValue;

	public static string AcquireAccessToken()
	{
		return AsyncHelpers.RunSync(new IdentityClient().AcquireAccessTokenAsync);
	}

	public async Task<string> AcquireAccessTokenAsync()
	{
		await VerkrijgTokensAsync();
		return s_AccessToken!;
	}

	public async Task<string?> AcquireIdTokenAsync()
	{
		await VerkrijgTokensAsync();
		return s_IdToken;
	}

	private static async Task VerkrijgTokensAsync()
	{
		await s_Slot.WaitAsync();
		try
		{
			if (s_AccessToken != null && DateTime.UtcNow < s_VerlooptOp - s_Marge)
				return;

			string? adres = ConfigurationManager.AppSettings["IxtavoIdentityUrl"];
			if (string.IsNullOrEmpty(adres))
				throw new MsalClientException("authority_not_configured", "Het adres van de aanmeldservice (IxtavoIdentityUrl) is niet ingesteld.");

			using var client = new HttpClient { BaseAddress = new Uri(adres) };
			var inhoud = new FormUrlEncodedContent(new Dictionary<string, string>
			{
				["grant_type"] = "password",
				["username"] = Environment.UserName,
				["scope"] = "openid offline_access"
			});
			BLogging.MeldingLoggen("Aanmelden bij " + adres + " als " + Environment.UserName);
			HttpResponseMessage antwoord;
			try
			{
				antwoord = await client.PostAsync("token", inhoud);
			}
			catch (HttpRequestException ex)
			{
				throw new MsalServiceException("service_not_available", ex.Message, ex);
			}
			JObject gegevens = JObject.Parse(await antwoord.Content.ReadAsStringAsync());
			if (!antwoord.IsSuccessStatusCode)
				throw new MsalServiceException((string?)gegevens["error"] ?? "request_failed", (string?)gegevens["error_description"] ?? antwoord.StatusCode.ToString());

			s_IdToken = (string?)gegevens["id_token"];
			s_AccessToken = (string?)gegevens["access_token"];
			s_VerlooptOp = DateTime.UtcNow.AddSeconds((int?)gegevens["expires_in"] ?? 0);
		}
		finally
		{
			s_Slot.Release();
		}
	}
}
