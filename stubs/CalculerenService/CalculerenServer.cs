// Stand-in for the calculation web API (a host these machines lack): a small HTTP server on the
// loopback address that answers the IB article routes IBApiClient calls, computed from its data file.
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using LokaleServers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CalculerenService;

/// <summary>
/// Serves /api/ on localhost at the given port: "ib/domains?user=" (the IB domains of the user's
/// organisation, the part of the address after the @), "ib/domaininfo?user=&amp;application=&amp;url="
/// (the user's rights in one domain: actualising is allowed when the domain's subscription lists the
/// application) and "ib/articles/{ibCode}?supplier=&amp;domain=" (the article of that supplier, its net
/// price the gross price less the supplier's discount for the article's discount group). A request
/// without a bearer token gets 401, an unknown domain, article or route 404, a domain of another
/// organisation 403. Every request is written to the log.
/// </summary>
public sealed class CalculerenServer : LokaleServer
{
    private readonly JObject m_Gegevens;
    private readonly TextWriter m_Log;

    public CalculerenServer(int poort, string gegevensBestand, TextWriter log)
        : base($"http://localhost:{poort}/api/", "CalculerenServer")
    {
        m_Gegevens = JObject.Parse(File.ReadAllText(gegevensBestand));
        m_Log = log;
    }

    protected override void Beantwoord(HttpListenerContext context)
    {
        var request = context.Request;
        var q = request.QueryString;
        string route = request.Url.AbsolutePath.Substring(new Uri(Adres).AbsolutePath.Length).Trim('/');
        string autorisatie = request.Headers["Authorization"];

        (HttpStatusCode status, JToken antwoord) = (autorisatie ?? string.Empty).StartsWith("Bearer ", StringComparison.Ordinal) && autorisatie.Length > "Bearer ".Length
            ? request.HttpMethod != "GET" ? (HttpStatusCode.NotFound, null)
            : route == "ib/domains" ? (HttpStatusCode.OK, new JArray(Domeinen(q["user"]).Select(d => new JObject { ["Host"] = d["Host"] })))
            : route == "ib/domaininfo" ? DomeinInfo(q["user"], q["application"], q["url"])
            : route.StartsWith("ib/articles/", StringComparison.Ordinal) ? Artikel(Uri.UnescapeDataString(route.Substring("ib/articles/".Length)), q["supplier"], q["domain"])
            : (HttpStatusCode.NotFound, null)
            : (HttpStatusCode.Unauthorized, null);

        lock (m_Log)
        {
            m_Log.WriteLine($"{DateTime.Now:HH:mm:ss} calculeren-stand-in: {request.HttpMethod} {request.Url.PathAndQuery} -> {(int)status}");
            m_Log.Flush();
        }

        Schrijf(context.Response, status, antwoord?.ToString(Formatting.None));
    }

    /// <summary>The domains whose subscribers include the organisation of the user's e-mail address.</summary>
    private IEnumerable<JToken> Domeinen(string gebruiker)
    {
        string organisatie = (gebruiker ?? string.Empty).Split('@').Last();
        return m_Gegevens["Domeinen"].Where(d => d["Organisaties"].Values<string>().Contains(organisatie, StringComparer.OrdinalIgnoreCase));
    }

    private (HttpStatusCode, JToken) DomeinInfo(string gebruiker, string applicatie, string url)
    {
        string host = Host(url);
        if (!m_Gegevens["Domeinen"].Any(d => string.Equals((string)d["Host"], host, StringComparison.OrdinalIgnoreCase)))
        {
            return (HttpStatusCode.NotFound, null);
        }
        JToken domein = Domeinen(gebruiker).FirstOrDefault(d => string.Equals((string)d["Host"], host, StringComparison.OrdinalIgnoreCase));
        if (domein == null)
        {
            return (HttpStatusCode.Forbidden, null);
        }

        JToken abonnement = m_Gegevens["Abonnementen"].Single(a => (string)a["Type"] == (string)domein["Abonnement"]);
        using var sha = SHA256.Create();
        return (HttpStatusCode.OK, new JObject
        {
            ["IBOmgeving"] = domein["Host"],
            ["IBGebruiker"] = gebruiker,
            ["Token"] = Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(gebruiker + "|" + domein["Host"]))),
            ["AbonnementType"] = abonnement["Type"],
            ["MagActualiseren"] = abonnement["Actualiseren"].Values<string>().Contains(applicatie),
        });
    }

    private (HttpStatusCode, JToken) Artikel(string ibCode, string leverancierGln, string domein)
    {
        JToken leverancier = m_Gegevens["Leveranciers"].FirstOrDefault(l => (string)l["GLN"] == leverancierGln);
        JToken artikel = m_Gegevens["Artikelen"].FirstOrDefault(a => (string)a["IbCode"] == ibCode && (string)a["Leverancier"] == leverancierGln);
        if (artikel == null || leverancier == null || !m_Gegevens["Domeinen"].Any(d => string.Equals((string)d["Host"], Host(domein), StringComparison.OrdinalIgnoreCase)))
        {
            return (HttpStatusCode.NotFound, null);
        }

        double bruto = (double)artikel["Brutoprijs"];
        double? korting = (double?)leverancier["Kortingen"][(string)artikel["Kortingsgroep"] ?? string.Empty];
        return (HttpStatusCode.OK, new JObject
        {
            ["Article"] = new JObject
            {
                ["IbCode"] = ibCode,
                ["Description"] = artikel["Omschrijving"],
                ["EanCode"] = artikel["Ean"],
                ["SupplierGLN"] = leverancierGln,
                ["SupplierName"] = leverancier["Naam"],
                ["SupplierArticleCode"] = artikel["Artikelcode"],
                ["SupplierDiscountGroup"] = artikel["Kortingsgroep"],
                ["SupplierArticleLastUpdate"] = artikel["Prijsdatum"],
                ["UnitName"] = artikel["Eenheid"],
                ["GrossPrice"] = bruto,
                ["HasNetPrice"] = korting.HasValue,
                ["DiscountPercentageFactor"] = korting ?? 0,
                ["NetPrice"] = korting.HasValue ? Math.Round(bruto * (1 - korting.Value), 2) : 0,
                ["AvailabilityStatus"] = artikel["Status"],
                ["InformationUrl"] = $"https://{Host(domein)}/artikel/{Uri.EscapeDataString(ibCode)}",
            },
        });
    }

    /// <summary>The host of an address, or the text itself when it is a bare host name.</summary>
    private static string Host(string url) =>
        Uri.TryCreate(url, UriKind.Absolute, out Uri uri) ? uri.Host : url ?? string.Empty;
}
