using System.Collections.Specialized;
using System.Net;
using TalviNix.Configuratie.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json.Linq;
using TweeBA;

namespace TalviNix.UI.Begroting;

/// <summary>
/// The sign-in of the program with the 2BA services (setting Ixtavo2BA.AutorisatieUrl): linking in
/// the 2BA browser gives an authorisation code, which is exchanged for an access token and a refresh
/// token; the refresh token is kept as the link (setting Ixtavo2BA.Koppeling), so a later session
/// signs in again without the browser. The access token is what the 2BA clients call the web API
/// (setting Ixtavo2BA.ApiUrl) with.
/// </summary>
public class B2BAAutorisatie : I2BAAutorisatie, I2BASessie
{
    private readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();
    private readonly IBrinkSwbProvider _brinkSwbProvider = IoC.Resolve<IBrinkSwbProvider>();
    private readonly ILogger<B2BAAutorisatie> _logger = IoC.ResolveLogger<B2BAAutorisatie>();
    private string? m_AccessToken;
    private DateTime m_GeldigTot;

    public bool IsIngelogd => m_AccessToken != null && DateTime.UtcNow < m_GeldigTot;

    public Uri ApiUrl => _lanraVan.Ixtavo2BA.ApiUrl.Value!;

    public string AccessToken => m_AccessToken ?? string.Empty;

    public bool OpnieuwInloggen()
    {
        string? koppeling = _lanraVan.Ixtavo2BA.Koppeling.Value;
        return !string.IsNullOrEmpty(koppeling) && VraagToken(new NameValueCollection { ["grant_type"] = "refresh_token", ["refresh_token"] = koppeling });
    }

    /// <summary>The sign-in page of the 2BA sign-in for the signed-in user; it returns to the article pages with the code.</summary>
    public string GeefKoppelUrl() =>
        $"{_lanraVan.Ixtavo2BA.AutorisatieUrl.Value}authorize?response_type=code&redirect_uri={Uri.EscapeDataString(_lanraVan.Ixtavo2BA.UnifeedUrl.Value!.ToString())}&login_hint={Uri.EscapeDataString(_brinkSwbProvider.Emailadres)}";

    public bool NietGevalideerd() => !IsIngelogd;

    public string GeefContextArtikelUrl(Ixtavo2baContext context) => "zoeken?q=" + Uri.EscapeDataString(context.Query);

    public string GeefArtikelUrl(long productId) => "product/" + productId;

    public string GeefArtikelUrl(string fabrikantGln, string fabrikantArtikelCode) =>
        $"product?gln={Uri.EscapeDataString(fabrikantGln)}&code={Uri.EscapeDataString(fabrikantArtikelCode)}";

    public string GeefTijdnormenUrl(string fabrikantGln, string fabrikantArtikelCode) =>
        $"interface/TijdnormenJSON?gln={Uri.EscapeDataString(fabrikantGln)}&code={Uri.EscapeDataString(fabrikantArtikelCode)}";

    public void Inloggen(string autorisatieCode)
    {
        VraagToken(new NameValueCollection
        {
            ["grant_type"] = "authorization_code",
            ["code"] = autorisatieCode,
            ["redirect_uri"] = _lanraVan.Ixtavo2BA.UnifeedUrl.Value!.ToString()
        });
    }

    public void Uitloggen()
    {
        m_AccessToken = null;
        _lanraVan.Ixtavo2BA.Koppeling.SetValue(null);
    }

    /// <summary>Asks the sign-in's token endpoint for tokens; false when it refuses or cannot be reached.</summary>
    private bool VraagToken(NameValueCollection velden)
    {
        try
        {
            using var web = new WebClient();
            var antwoord = JObject.Parse(System.Text.Encoding.UTF8.GetString(
                web.UploadValues(new Uri(_lanraVan.Ixtavo2BA.AutorisatieUrl.Value!, "token"), velden)));
            m_AccessToken = (string)antwoord["access_token"]!;
            m_GeldigTot = DateTime.UtcNow.AddSeconds((int)antwoord["expires_in"]!);
            _lanraVan.Ixtavo2BA.Koppeling.SetValue((string)antwoord["refresh_token"]!);
            return true;
        }
        catch (WebException ex)
        {
            _logger.LogWarning(ex, "Aanmelden bij 2BA is mislukt");
            m_AccessToken = null;
            return false;
        }
    }
}
