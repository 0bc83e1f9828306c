// Stand-in for the ERP data service (a host these machines lack): a small HTTP server on the loopback
// address that answers the routes ErpVendorConnectionService and ErpExportService call, computed from
// its data file and the request: the ERP connections of the signed-in user's company and the exports
// of budgets to them, each kept while the server runs and shown as a plain page.
using System.Collections.Concurrent;
using System.IdentityModel.Tokens.Jwt;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using LokaleServers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ErpDataService;

/// <summary>
/// Serves on localhost at the given port, with a bearer token that names the company (the claim
/// "https://ixtavo.nl/company-id" of the sign-in's access token, else 401): GET erp/vendorconnections
/// (the company's connections: those of the data file, each with an id that follows from the company
/// and the connection) and POST erp/export (an export to one of the company's connections, else 404;
/// its content must be base64, else 400; the answer's redirectUrl is the export's page). GET
/// erp/exports/{id} shows an export as a page, without a token, as a browser asks for it. Other routes
/// give 404. Every request is written to the log.
/// </summary>
public sealed class ErpDataServer : LokaleServer
{
    private const string c_BedrijfClaim = "https://ixtavo.nl/company-id";

    private readonly JArray m_Koppelingen;
    private readonly TextWriter m_Log;
    private readonly ConcurrentDictionary<Guid, (JObject Koppeling, JObject Bericht, int Bytes, DateTime Ontvangen)> m_Exports = new();

    public ErpDataServer(int poort, string gegevensBestand, TextWriter log)
        : base($"http://localhost:{poort}/", "ErpDataServer")
    {
        m_Koppelingen = (JArray)JObject.Parse(File.ReadAllText(gegevensBestand))["Koppelingen"];
        m_Log = log;
    }

    protected override void Beantwoord(HttpListenerContext context)
    {
        var request = context.Request;
        string route = request.Url.AbsolutePath.Trim('/');
        string bedrijf = Bedrijf(request.Headers["Authorization"]);
        string inhoud;
        using (var lezer = new StreamReader(request.InputStream, Encoding.UTF8))
        {
            inhoud = lezer.ReadToEnd();
        }

        (HttpStatusCode status, string type, string antwoord) = (request.HttpMethod, route) switch
        {
            ("GET", _) when route.StartsWith("erp/exports/", StringComparison.Ordinal) => Pagina(route.Substring("erp/exports/".Length)),
            _ when bedrijf == null => (HttpStatusCode.Unauthorized, null, null),
            ("GET", "erp/vendorconnections") => (HttpStatusCode.OK, "application/json", new JArray(Koppelingen(bedrijf)).ToString(Formatting.None)),
            ("POST", "erp/export") => Exporteer(bedrijf, inhoud),
            _ => (HttpStatusCode.NotFound, null, null),
        };

        lock (m_Log)
        {
            m_Log.WriteLine($"{DateTime.Now:HH:mm:ss} erp-stand-in: {request.HttpMethod} {request.Url.AbsolutePath} bedrijf={bedrijf} -> {(int)status}");
            m_Log.Flush();
        }

        Schrijf(context.Response, status, antwoord, type);
    }

    /// <summary>The company the bearer token's claims name; null without a token or that claim.</summary>
    private static string Bedrijf(string autorisatie)
    {
        string token = autorisatie != null && autorisatie.StartsWith("Bearer ", StringComparison.Ordinal) ? autorisatie.Substring("Bearer ".Length) : string.Empty;
        var lezer = new JwtSecurityTokenHandler();
        string bedrijf = lezer.CanReadToken(token) ? lezer.ReadJwtToken(token).Claims.FirstOrDefault(c => c.Type == c_BedrijfClaim)?.Value : null;
        return string.IsNullOrEmpty(bedrijf) ? null : bedrijf;
    }

    /// <summary>The company's connections, as ErpVendorConnection reads them.</summary>
    private IEnumerable<JObject> Koppelingen(string bedrijf) =>
        m_Koppelingen.Select(k => new JObject
        {
            ["id"] = Id(bedrijf + ":" + k["Erp"] + ":" + k["Naam"]),
            ["erpId"] = k["Erp"],
            ["name"] = k["Naam"],
        });

    private (HttpStatusCode, string, string) Exporteer(string bedrijf, string inhoud)
    {
        JObject bericht;
        byte[] export;
        try
        {
            bericht = JObject.Parse(inhoud);
            export = Convert.FromBase64String((string)bericht["content"] ?? string.Empty);
        }
        catch (Exception ex) when (ex is FormatException or JsonException)
        {
            return (HttpStatusCode.BadRequest, "text/plain", ex.Message);
        }

        JObject koppeling = Koppelingen(bedrijf).FirstOrDefault(k => (string)k["id"] == (string)bericht["vendorConnectionId"]);
        if (koppeling == null)
        {
            return (HttpStatusCode.NotFound, "text/plain", "Onbekende ERP-koppeling " + bericht["vendorConnectionId"]);
        }

        var id = Guid.NewGuid();
        bericht.Remove("content");
        m_Exports[id] = (koppeling, bericht, export.Length, DateTime.Now);
        return (HttpStatusCode.OK, "application/json", new JObject { ["id"] = id, ["redirectUrl"] = $"{Adres}erp/exports/{id}" }.ToString(Formatting.None));
    }

    /// <summary>The page of an export: the connection it went to and the budget it holds.</summary>
    private (HttpStatusCode, string, string) Pagina(string id)
    {
        if (!Guid.TryParse(id, out Guid exportId) || !m_Exports.TryGetValue(exportId, out var export))
        {
            return (HttpStatusCode.NotFound, null, null);
        }

        string H(object waarde) => WebUtility.HtmlEncode(Convert.ToString(waarde));
        return (HttpStatusCode.OK, "text/html", $"<!DOCTYPE html><html><head><title>Export {H(export.Bericht["name"])}</title></head><body>"
            + $"<h1>{H(export.Bericht["name"])}</h1><p>Naar {H(export.Koppeling["erpId"])} - {H(export.Koppeling["name"])}</p><table>"
            + $"<tr><td>Begroting</td><td>{H(export.Bericht["externalId"])}</td></tr>"
            + $"<tr><td>Applicatie</td><td>{H(export.Bericht["appName"])}</td></tr>"
            + $"<tr><td>Ontvangen</td><td>{export.Ontvangen:dd-MM-yyyy HH:mm:ss}, {export.Bytes} bytes</td></tr>"
            + "</table></body></html>");
    }

    /// <summary>A fixed id for a name, so a company's connection keeps its id.</summary>
    private static string Id(string naam)
    {
        using var md5 = MD5.Create();
        return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(naam))).ToString();
    }
}
