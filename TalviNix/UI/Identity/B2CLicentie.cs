/*
 * Signs the user in through an identity client, keeps the returned ID token and reads the user's
 * name, email, company id, user id and role claims from that JWT. Login and LoginAsync follow the
 * same path: they fetch a token, then parse it into the public properties. Being signed in means
 * only that a non-empty token is held. Uitloggen clears the token and the details again.
 */
using System.IdentityModel.Tokens.Jwt;
using TalviNix.Configuratie.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using Ixtavo.Core.Interfaces;
using Microsoft.Extensions.Logging;
using Microsoft.Identity.Client;

namespace TalviNix.UI.Identity;

public sealed partial class B2CLicentie : IBrinkSwbProvider
{
	private readonly IIdentityClient _identityClient = IoC.Resolve<IIdentityClient>();

	private readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();

	/// <summary>
	/// Resolved lazily on first use, which happens only when a token request fails.
	/// </summary>
	private readonly Lazy<ILogger<B2CLicentie>> _logger = new(() => IoC.ResolveLogger<B2CLicentie>());

	private readonly IAsyncHelper _asyncHelper = IoC.Resolve<IAsyncHelper>();

	/// <summary>
	/// Receives every role claim value each time a token is parsed.
	/// </summary>
	private readonly List<string> _Scopes = new();

	private string _idToken = null!;

	public DateTime Einddatum { get; private set; }

	public string PackagingAndPricingLevel { get; private set; } = string.Empty;

	public bool IsApplicatiebeheerder { get; private set; }

	public string[] Scopes => _Scopes.ToArray();
    
	public string Username { get; private set; } = string.Empty;

	public string Emailadres { get; private set; } = string.Empty;

	public string CompanyId { get; private set; } = string.Empty;

	public string UserId { get; private set; } = string.Empty;

	public bool IsActief => IsIngelogd();

	public bool Login()
	{
		// Als we ingelogd zijn, doe niets meer
		if (IsIngelogd())
			return true;

		// Runs the async token request and waits for its result so the caller stays synchronous.
		if (!_asyncHelper.RunSync(VerkrijgIdTokenAsync))
			return false;

		VerwerkIdToken(_idToken);

		return true;
	}

	public async Task<bool> LoginAsync()
	{
		// Als we ingelogd zijn, doe niets meer
		if (IsIngelogd())
			return true;

		if (!await VerkrijgIdTokenAsync())
			return false;

		VerwerkIdToken(_idToken);

		return true;
	}

	private async Task<bool> VerkrijgIdTokenAsync()
	{
		try
		{
			string? idToken = await _identityClient.AcquireIdTokenAsync();
			// A null token leaves any earlier token in place, yet the method still reports
			// success. Only an MsalException yields false.
			if (idToken != null)
			{
				_idToken = idToken;
			}
		}
		catch (MsalException e)
		{
			_logger.Value.LogExceptionWithMessage(e);
			return false;
		}

		return true;
	}

	private void VerwerkIdToken(string idToken)
	{
		_idToken = idToken;

		// Defaults are set before parsing, so an empty token leaves "N.N." and empty ids.
		Username = "N.N.";
		CompanyId = string.Empty;
		UserId = string.Empty;

		if (string.IsNullOrEmpty(_idToken))
			return;

		var handler = new JwtSecurityTokenHandler();
		var token = handler.ReadJwtToken(_idToken);

		// Username
		var claim = token.Claims.SingleOrDefault(c => (c.Type ?? "") == @"name");
		if (claim is not null)
		{
			Username = claim.Value;
		}

		// Emailadres
		claim = token.Claims.SingleOrDefault(c => (c.Type ?? "") == @"email");
		if (claim is not null)
		{
			Emailadres = claim.Value;
		}

		// CompanyId
		claim = token.Claims.SingleOrDefault(c => (c.Type ?? "") == @"https://ixtavo.nl/company-id");
		if (claim is not null)
		{
			CompanyId = claim.Value;
		}

		// UserId
		claim = token.Claims.SingleOrDefault(c => (c.Type ?? "") == @"https://ixtavo.nl/id");
		if (claim is not null)
		{
			UserId = claim.Value;
		}

		// Reset first so that only the role claims of this token can set the level and the admin
		// flag.
		PackagingAndPricingLevel = string.Empty;
		IsApplicatiebeheerder = false;

		// Rollen
		string applicationName = BepaalApplicationName();
		foreach (var claimValue in token.Claims.Where(c => c.Type == @"https://ixtavo.nl/roles"))
		{
			_Scopes.Add(claimValue.Value);
			VerwerkRoleClaim(claimValue.Value, applicationName);
		}

		Einddatum = DateTime.MinValue;
	}

	private string BepaalApplicationName()
	{
		string applicationName = string.Empty;

		// A missing setting counts as the building variant, giving "calc-bouw".
		if (_lanraVan.ApplicatieIsCalculerenVoorBouw.Value.GetValueOrDefault(true))
			applicationName = "calc-bouw";
		else
			applicationName = "calc-instal";

		return applicationName;
	}

	private void VerwerkRoleClaim(string claimValue, string applicationName)
	{
		// Example: with "calc-bouw", the claim "calc-bouw-pro-ApplicatieBeheer" gives the roleName
		// "pro-ApplicatieBeheer", so the level becomes "pro" and the admin flag true. A claim for
		// the other application is skipped. A roleName with no known prefix keeps the level
		// unchanged.
		if (!claimValue.StartsWith(applicationName, StringComparison.OrdinalIgnoreCase))
			return;

		string roleName = claimValue[(applicationName.Length + 1)..];
		if (roleName.StartsWith("start", StringComparison.OrdinalIgnoreCase))
			PackagingAndPricingLevel = "start";
		else if (roleName.StartsWith("pro", StringComparison.OrdinalIgnoreCase))
			PackagingAndPricingLevel = "pro";
		else if (roleName.StartsWith("expert", StringComparison.OrdinalIgnoreCase))
			PackagingAndPricingLevel = "expert";

		// Each matching claim overwrites the flag, so the last matching claim decides.
		IsApplicatiebeheerder = roleName.EndsWith("ApplicatieBeheer", StringComparison.OrdinalIgnoreCase);
	}

	public bool IsIngelogd()
	{
		return !string.IsNullOrEmpty(_idToken);
	}

	/// <summary>
	/// Ends the sign-in: the token, the user's details, roles and level are dropped, so the next
	/// Login asks again.
	/// </summary>
	public void Uitloggen()
	{
		_idToken = null!;
		Username = string.Empty;
		Emailadres = string.Empty;
		CompanyId = string.Empty;
		UserId = string.Empty;
		PackagingAndPricingLevel = string.Empty;
		IsApplicatiebeheerder = false;
		_Scopes.Clear();
	}

	public bool Controle()
	{
		return VerkrijgIdToken();
	}

}
