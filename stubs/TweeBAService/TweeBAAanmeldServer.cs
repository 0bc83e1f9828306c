// Stand-in for the sign-in of the 2BA services (a sign-in service, not rebuilt): a small HTTP server on
// the loopback address that signs in the user named in the request, with no password.
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Text;
using LokaleServers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TweeBAService;

/// <summary>
/// Serves on localhost at the given port: GET authorize?redirect_uri=&amp;login_hint= sends the browser
/// back to redirect_uri with a code for the user login_hint (without one, the machine's user); POST
/// token with grant_type authorization_code (code) or refresh_token (refresh_token) gives an access
/// token valid for an hour and a refresh token (the stored link) for that user. The code and the
/// refresh token name the user, so a link stays valid when the stand-in restarts; access tokens are
/// known only to this run.
/// </summary>
public sealed class TweeBAAanmeldServer : LokaleServer
{
    private const int c_GeldigSeconden = 3600;

    private readonly ConcurrentDictionary<string, (string Gebruiker, DateTime GeldigTot)> m_Tokens = new();
    private readonly TextWriter m_Log;

    public TweeBAAanmeldServer(int poort, TextWriter log)
        : base($"http://localhost:{poort}/", "TweeBAAanmeldServer")
    {
        m_Log = log;
    }

    /// <summary>The user of a valid access token; null for an unknown or expired token.</summary>
    public string Gebruiker(string accessToken) =>
        accessToken != null && m_Tokens.TryGetValue(accessToken, out var token) && token.GeldigTot > DateTime.UtcNow ? token.Gebruiker : null;

    protected override void Beantwoord(HttpListenerContext context)
    {
        var request = context.Request;
        string route = request.Url.AbsolutePath.Trim('/');
        string inhoud = request.Url.Query.TrimStart('?');
        if (request.HttpMethod == "POST")
        {
            using var lezer = new StreamReader(request.InputStream, Encoding.UTF8);
            inhoud = lezer.ReadToEnd();
        }
        var velden = LeesFormulier(inhoud);
        string Veld(string naam) => velden.TryGetValue(naam, out string waarde) ? waarde : null;

        HttpStatusCode status;
        JObject antwoord = null;
        string gebruiker = null;
        if (request.HttpMethod == "GET" && route == "authorize" && Uri.TryCreate(Veld("redirect_uri"), UriKind.Absolute, out Uri terug))
        {
            gebruiker = string.IsNullOrEmpty(Veld("login_hint")) ? Environment.UserName : Veld("login_hint");
            status = HttpStatusCode.Redirect;
            context.Response.RedirectLocation = terug + (terug.Query.Length == 0 ? "?" : "&") + "code=" + Code("code", gebruiker);
        }
        else if (request.HttpMethod == "POST" && route == "token" &&
                 (gebruiker = Veld("grant_type") switch
                 {
                     "authorization_code" => Gebruiker("code", Veld("code")),
                     "refresh_token" => Gebruiker("refresh", Veld("refresh_token")),
                     _ => null,
                 }) != null)
        {
            string accessToken = Guid.NewGuid().ToString("N");
            m_Tokens[accessToken] = (gebruiker, DateTime.UtcNow.AddSeconds(c_GeldigSeconden));
            status = HttpStatusCode.OK;
            antwoord = new JObject
            {
                ["token_type"] = "Bearer",
                ["access_token"] = accessToken,
                ["expires_in"] = c_GeldigSeconden,
                ["refresh_token"] = Code("refresh", gebruiker),
            };
        }
        else
        {
            status = route is "authorize" or "token" ? HttpStatusCode.BadRequest : HttpStatusCode.NotFound;
            antwoord = new JObject { ["error"] = status == HttpStatusCode.BadRequest ? "invalid_grant" : "not_found" };
        }

        lock (m_Log)
        {
            m_Log.WriteLine($"{DateTime.Now:HH:mm:ss} 2ba-aanmeld-stand-in: {request.HttpMethod} /{route} gebruiker={gebruiker} -> {(int)status}");
            m_Log.Flush();
        }

        Schrijf(context.Response, status, antwoord?.ToString(Formatting.None));
    }

    /// <summary>A code or refresh token of a kind for a user: "kind." with the user's name in base64url.</summary>
    private static string Code(string soort, string gebruiker) =>
        soort + "." + Convert.ToBase64String(Encoding.UTF8.GetBytes(gebruiker)).TrimEnd('=').Replace('+', '-').Replace('/', '_');

    /// <summary>The user a code or refresh token of that kind names; null when it is not one.</summary>
    private static string Gebruiker(string soort, string code)
    {
        if (code == null || !code.StartsWith(soort + ".", StringComparison.Ordinal))
        {
            return null;
        }
        string b64 = code.Substring(soort.Length + 1).Replace('-', '+').Replace('_', '/');
        try
        {
            string gebruiker = Encoding.UTF8.GetString(Convert.FromBase64String(b64.PadRight(b64.Length + (4 - b64.Length % 4) % 4, '=')));
            return gebruiker.Length == 0 ? null : gebruiker;
        }
        catch (FormatException)
        {
            return null;
        }
    }
}
