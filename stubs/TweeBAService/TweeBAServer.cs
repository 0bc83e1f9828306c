// Stand-in for the 2BA article services (a host these machines lack): a small HTTP server on the
// loopback address that answers the routes of the 2BA client (stubs/TweeBA) and the portal's JSON
// pages, computed from its data file.
using System.IO;
using System.Net;
using System.Text;
using LokaleServers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TweeBAService;

/// <summary>
/// Serves on localhost at the given port. The web API under api/, with the bearer token of the 2BA
/// sign-in (else 401): GET tradeitems/details?supplierGln=&amp;tradeItemId=&amp;includeExpired= (a
/// supplier's trade item with its product; an expired one only when asked for), GET timestandards/{id}
/// and DELETE selectionlist (empties the selection list). The portal's JSON pages: interface/JSON (the
/// selection list, each article's net price the gross price less the supplier's discount for its
/// allowance group) and interface/TijdnormenJSON?gln=&amp;code= (the time standard of a manufacturer's
/// product). Unknown articles, time standards and routes give 404. Every request is written to the log.
/// </summary>
public sealed class TweeBAServer : LokaleServer
{
    private readonly JObject m_Gegevens;
    private readonly TweeBAAanmeldServer m_Aanmelden;
    private readonly TextWriter m_Log;
    private readonly List<JToken> m_Selectielijst;

    public TweeBAServer(int poort, string gegevensBestand, TweeBAAanmeldServer aanmelden, TextWriter log)
        : base($"http://localhost:{poort}/", "TweeBAServer")
    {
        m_Gegevens = JObject.Parse(File.ReadAllText(gegevensBestand));
        m_Aanmelden = aanmelden;
        m_Log = log;
        m_Selectielijst = m_Gegevens["Selectielijst"].ToList();
    }

    protected override void Beantwoord(HttpListenerContext context)
    {
        var request = context.Request;
        var q = request.QueryString;
        string route = request.Url.AbsolutePath.Trim('/');
        string autorisatie = request.Headers["Authorization"] ?? string.Empty;
        string gebruiker = autorisatie.StartsWith("Bearer ", StringComparison.Ordinal) ? m_Aanmelden.Gebruiker(autorisatie.Substring("Bearer ".Length)) : null;

        (HttpStatusCode status, JToken antwoord) = (request.HttpMethod, route) switch
        {
            (_, _) when route.StartsWith("api/", StringComparison.Ordinal) && gebruiker == null => (HttpStatusCode.Unauthorized, null),
            ("GET", "api/tradeitems/details") => Gevonden(Handelsartikel(q["supplierGln"], q["tradeItemId"], q["includeExpired"] == "true")),
            ("GET", _) when route.StartsWith("api/timestandards/", StringComparison.Ordinal) =>
                Gevonden(Tijdnorm(Uri.UnescapeDataString(route.Substring("api/timestandards/".Length)))),
            ("DELETE", "api/selectionlist") => Leeg(),
            ("GET", "interface/JSON") => (HttpStatusCode.OK, Selectie()),
            ("GET", "interface/TijdnormenJSON") => (HttpStatusCode.OK, TijdnormenVanProduct(q["gln"], q["code"])),
            _ => (HttpStatusCode.NotFound, null),
        };

        lock (m_Log)
        {
            m_Log.WriteLine($"{DateTime.Now:HH:mm:ss} 2ba-stand-in: {request.HttpMethod} {request.Url.PathAndQuery} gebruiker={gebruiker} -> {(int)status}");
            m_Log.Flush();
        }

        Schrijf(context.Response, status, antwoord?.ToString(Formatting.None));
    }

    private static (HttpStatusCode, JToken) Gevonden(JToken antwoord) => (antwoord == null ? HttpStatusCode.NotFound : HttpStatusCode.OK, antwoord);

    private (HttpStatusCode, JToken) Leeg()
    {
        lock (m_Selectielijst)
        {
            m_Selectielijst.Clear();
        }
        return (HttpStatusCode.NoContent, null);
    }

    /// <summary>The details of a supplier's trade item and its product; null when unknown, or expired and not asked for.</summary>
    private JObject Handelsartikel(string leverancierGln, string artikelId, bool inclusiefVervallen)
    {
        JToken artikel = m_Gegevens["Handelsartikelen"].FirstOrDefault(a => (string)a["Leverancier"] == leverancierGln && (string)a["TradeItemId"] == artikelId);
        if (artikel == null || (!inclusiefVervallen && (string)artikel["Status"] == "4"))
        {
            return null;
        }

        JToken leverancier = m_Gegevens["Leveranciers"].Single(l => (string)l["GLN"] == leverancierGln);
        JToken product = m_Gegevens["Producten"].Single(p => (long)p["ProductID"] == (long)artikel["ProductID"]);
        return new JObject
        {
            ["SupplierName"] = leverancier["Naam"],
            ["SupplierGLN"] = leverancierGln,
            ["ManufacturerGLN"] = product["FabrikantGLN"],
            ["Productcode"] = product["Productcode"],
            ["ProductID"] = product["ProductID"],
            ["TradeItemId"] = artikelId,
            ["Description"] = product["Omschrijving"],
            ["GTIN"] = product["GTIN"],
            ["PriceUnitMeasureUnitCode"] = artikel["Prijseenheid"],
            ["UseUnitMeasureUnitCode"] = artikel["Gebruikseenheid"],
            ["QuantityOfUseUnits"] = artikel["Aantal"],
            ["GrossPriceInOrderUnit"] = artikel["Brutoprijs"],
            ["PriceChangeDate"] = artikel["Prijsdatum"],
            ["StatusCode"] = artikel["Status"],
            ["AllowanceGroup"] = artikel["Kortingsgroep"],
            ["Deeplink"] = new Uri(new Uri(Adres), "product/" + product["ProductID"]).ToString(),
        };
    }

    private JObject Tijdnorm(string id)
    {
        JToken norm = m_Gegevens["Tijdnormen"].FirstOrDefault(t => (string)t["Id"] == id);
        return norm == null ? null : new JObject
        {
            ["MatrixYear"] = norm["Jaar"],
            ["MatrixTitle"] = norm["Titel"],
            ["Explanation"] = norm["Toelichting"],
            ["Unit"] = norm["Eenheid"],
        };
    }

    /// <summary>The selection list with each article's net price per order unit.</summary>
    private JArray Selectie()
    {
        lock (m_Selectielijst)
        {
            return new JArray(m_Selectielijst.Select(s =>
            {
                JToken artikel = m_Gegevens["Handelsartikelen"].Single(a => (string)a["Leverancier"] == (string)s["Leverancier"] && (string)a["TradeItemId"] == (string)s["TradeItemId"]);
                double korting = (double?)m_Gegevens["Leveranciers"].Single(l => (string)l["GLN"] == (string)s["Leverancier"])["Kortingen"][(string)artikel["Kortingsgroep"]] ?? 0;
                return new JObject
                {
                    ["SupplierGLN"] = s["Leverancier"],
                    ["SuppliersTradeItemId"] = s["TradeItemId"],
                    ["Quantity"] = s["Aantal"],
                    ["PricePerOrderUnit"] = Math.Round((double)artikel["Brutoprijs"] * (1 - korting), 2),
                };
            }));
        }
    }

    /// <summary>The time standard of a manufacturer's product with its four norms, as a list of one (none when the product has none).</summary>
    private JArray TijdnormenVanProduct(string fabrikantGln, string productcode)
    {
        string id = (string)m_Gegevens["Producten"].FirstOrDefault(p => (string)p["FabrikantGLN"] == fabrikantGln && (string)p["Productcode"] == productcode)?["Tijdnorm"];
        return new JArray(m_Gegevens["Tijdnormen"].Where(t => id != null && (string)t["Id"] == id).Select(t => new JObject
        {
            ["Id"] = t["Id"],
            ["Bb"] = t["BB"],
            ["Bl"] = t["BL"],
            ["Ne"] = t["NE"],
            ["Nr"] = t["NR"],
        }));
    }
}
