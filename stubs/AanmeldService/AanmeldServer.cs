// Stand-in for the sign-in service (Azure AD B2C, a host these machines lack): a small HTTP server on
// the loopback address that signs in the user named in the request. Its tokens carry the user's name
// and ids and no role, so they unlock no licence and no pricing level.
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using LokaleServers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AanmeldService;

/// <summary>
/// Serves POST /token on localhost at the given port: form fields grant_type "password" and
/// username give an id token and an access token (JWT, signed with a key the server makes at its
/// start) valid for an hour; without a username the answer is 400 "invalid_request". Every request
/// is written to the log. The access tokens it gave name their user and company to the account
/// portal (PortaalServer), and carry the company as the id token does (the ERP data service reads it).
/// </summary>
public sealed class AanmeldServer : LokaleServer
{
    private const int c_GeldigSeconden = 3600;

    private readonly TextWriter m_Log;
    private readonly byte[] m_Sleutel = new byte[32];
    private readonly ConcurrentDictionary<string, (string Gebruiker, string Bedrijf, DateTime GeldigTot)> m_Tokens = new();

    public AanmeldServer(int poort, TextWriter log)
        : base($"http://localhost:{poort}/", "AanmeldServer")
    {
        m_Log = log;
        using (var rng = RandomNumberGenerator.Create())
        {
            rng.GetBytes(m_Sleutel);
        }
    }

    protected override void Beantwoord(HttpListenerContext context)
    {
        var request = context.Request;
        string inhoud;
        using (var lezer = new StreamReader(request.InputStream, Encoding.UTF8))
        {
            inhoud = lezer.ReadToEnd();
        }
        var velden = LeesFormulier(inhoud);
        velden.TryGetValue("username", out string gebruiker);
        velden.TryGetValue("grant_type", out string grantType);

        HttpStatusCode status;
        JObject antwoord;
        if (request.HttpMethod != "POST" || request.Url.AbsolutePath.Trim('/') != "token")
        {
            status = HttpStatusCode.NotFound;
            antwoord = new JObject { ["error"] = "not_found" };
        }
        else if (grantType != "password" || string.IsNullOrEmpty(gebruiker))
        {
            status = HttpStatusCode.BadRequest;
            antwoord = new JObject { ["error"] = "invalid_request", ["error_description"] = "grant_type password met username verwacht" };
        }
        else
        {
            status = HttpStatusCode.OK;
            antwoord = MaakTokens(gebruiker);
        }

        lock (m_Log)
        {
            m_Log.WriteLine($"{DateTime.Now:HH:mm:ss} aanmeld-stand-in: {request.HttpMethod} {request.Url.AbsolutePath} gebruiker={gebruiker} -> {(int)status}");
            m_Log.Flush();
        }

        Schrijf(context.Response, status, antwoord.ToString(Formatting.None));
    }

    /// <summary>The user and company of an access token this server gave and that is still valid; null otherwise.</summary>
    internal (string Gebruiker, string Bedrijf)? Aangemeld(string accessToken) =>
        m_Tokens.TryGetValue(accessToken, out var token) && token.GeldigTot > DateTime.UtcNow ? (token.Gebruiker, token.Bedrijf) : null;

    /// <summary>The users who signed in for a company since the server started.</summary>
    internal IEnumerable<string> Aangemelden(string bedrijf) =>
        m_Tokens.Values.Where(t => t.Bedrijf == bedrijf).Select(t => t.Gebruiker).Distinct();

    private JObject MaakTokens(string gebruiker)
    {
        long nu = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        string gebruikerId = GebruikerId(gebruiker);
        string bedrijfId = Id("bedrijf:" + Environment.MachineName);
        var basis = new JObject
        {
            ["iss"] = Adres,
            ["sub"] = gebruikerId,
            ["iat"] = nu,
            ["nbf"] = nu,
            ["exp"] = nu + c_GeldigSeconden,
        };

        var idToken = (JObject)basis.DeepClone();
        idToken["aud"] = "calc";
        idToken["name"] = gebruiker;
        idToken["https://ixtavo.nl/id"] = gebruikerId;
        idToken["https://ixtavo.nl/company-id"] = bedrijfId;

        var accessToken = (JObject)basis.DeepClone();
        accessToken["aud"] = "api";
        accessToken["scp"] = "api";
        accessToken["https://ixtavo.nl/company-id"] = bedrijfId;

        string toegang = Onderteken(accessToken);
        m_Tokens[toegang] = (gebruiker, bedrijfId, DateTime.UtcNow.AddSeconds(c_GeldigSeconden));
        return new JObject
        {
            ["token_type"] = "Bearer",
            ["expires_in"] = c_GeldigSeconden,
            ["id_token"] = Onderteken(idToken),
            ["access_token"] = toegang,
        };
    }

    /// <summary>The id of a user, as the tokens and the account portal give it.</summary>
    internal static string GebruikerId(string gebruiker) => Id("gebruiker:" + gebruiker);

    /// <summary>A fixed id for a name, so the same user signs in with the same id each time.</summary>
    internal static string Id(string naam)
    {
        using var md5 = MD5.Create();
        return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(naam))).ToString();
    }

    private string Onderteken(JObject claims)
    {
        string kop = Base64Url(Encoding.UTF8.GetBytes(new JObject { ["alg"] = "HS256", ["typ"] = "JWT" }.ToString(Formatting.None)));
        string lichaam = Base64Url(Encoding.UTF8.GetBytes(claims.ToString(Formatting.None)));
        using var hmac = new HMACSHA256(m_Sleutel);
        string handtekening = Base64Url(hmac.ComputeHash(Encoding.ASCII.GetBytes(kop + "." + lichaam)));
        return kop + "." + lichaam + "." + handtekening;
    }

    private static string Base64Url(byte[] bytes) =>
        Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
}
