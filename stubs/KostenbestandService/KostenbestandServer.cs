// Stand-in for the cost database web API (a host these machines lack): a small HTTP server on the
// loopback address that answers the routes KostenDbHttpClient calls, computed from Kostengegevens.
using System.IO;
using System.Net;
using System.Text;
using LokaleServers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace KostenbestandService;

/// <summary>
/// Serves /api/ on localhost at the given port. Every answer is a BTerugKoppeling envelope (Fout,
/// Melding, EMelding, Waarde); a request without a bearer token gets 401, an unknown route 404.
/// </summary>
public sealed class KostenbestandServer : LokaleServer
{
    private const int c_Succes = 1;
    private const int c_Error = 2;
    private const int c_KostendatabaseBestaatNiet = 10;

    private readonly Kostengegevens m_Gegevens;

    public KostenbestandServer(int poort, string gegevensBestand)
        : base($"http://localhost:{poort}/api/", "KostenbestandServer")
    {
        m_Gegevens = new Kostengegevens(gegevensBestand);
    }

    protected override bool Mislukt(HttpListenerContext context, Exception ex)
    {
        Schrijf(context.Response, HttpStatusCode.InternalServerError, Envelop(c_Error, true, ex.Message, null));
        return true;
    }

    protected override void Beantwoord(HttpListenerContext context)
    {
        var request = context.Request;
        string autorisatie = request.Headers["Authorization"];
        if (autorisatie == null || !autorisatie.StartsWith("Bearer ", StringComparison.Ordinal) || autorisatie.Length == "Bearer ".Length)
        {
            Schrijf(context.Response, HttpStatusCode.Unauthorized, null);
            return;
        }

        string route = request.Url.AbsolutePath.Substring(new Uri(Adres).AbsolutePath.Length).Trim('/').ToLowerInvariant();
        var q = request.QueryString;
        JToken waarde;

        if (request.HttpMethod == "GET" && route == "kosten")
        {
            waarde = m_Gegevens.Kostenbestanden();
        }
        else if (request.HttpMethod == "GET" && (route is "zoekboom" or "klassen" or "elementen" or "handelingen" or "activiteiten"))
        {
            Guid kbId = Guid.Parse(q["kostendatabaseId"]);
            if (!m_Gegevens.BestaatKostenbestand(kbId))
            {
                Schrijf(context.Response, HttpStatusCode.OK, Envelop(c_KostendatabaseBestaatNiet, true, "Kostendatabase bestaat niet", null));
                return;
            }

            waarde = route switch
            {
                // Zonder id de zoekbomen van het type, met id de bovenste klassen van die zoekboom.
                "zoekboom" when q["id"] == null => m_Gegevens.Zoekbomen(kbId, Kostengegevens.EntiteitType(q["type"])),
                "zoekboom" => m_Gegevens.Klassen(kbId, Kostengegevens.EntiteitType(q["type"]), Guid.Parse(q["id"]), null),
                "klassen" => m_Gegevens.Klassen(kbId, Kostengegevens.EntiteitType(q["type"]), Guid.Parse(q["zoekboomId"]), Guid.Parse(q["prtId"])),
                // Onderbouwing: activiteiten of handelingen van een element, activiteiten van een
                // handeling, middelen van een activiteit.
                "elementen" => m_Gegevens.Onderbouwing(kbId, Guid.Parse(q["parentid"]), Kostengegevens.EntiteitType(q["type"])),
                "handelingen" => m_Gegevens.Onderbouwing(kbId, Guid.Parse(q["parentid"]), "Activiteit"),
                _ => m_Gegevens.Onderbouwing(kbId, Guid.Parse(q["parentid"]), "Middel"),
            };
        }
        else if (request.HttpMethod == "POST" && (route is "elementen" or "handelingen" or "activiteiten" or "middel"))
        {
            string inhoud;
            using (var lezer = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                inhoud = lezer.ReadToEnd();
            }
            var query = JObject.Parse(inhoud);
            if (!m_Gegevens.BestaatKostenbestand((Guid)query["KostendatabaseId"]))
            {
                Schrijf(context.Response, HttpStatusCode.OK, Envelop(c_KostendatabaseBestaatNiet, true, "Kostendatabase bestaat niet", null));
                return;
            }

            string type = route switch
            {
                "elementen" => "Element",
                "handelingen" => "Handeling",
                "activiteiten" => "Activiteit",
                _ => "Middel",
            };
            waarde = m_Gegevens.Verzameling(type, query);
        }
        else
        {
            Schrijf(context.Response, HttpStatusCode.NotFound, null);
            return;
        }

        Schrijf(context.Response, HttpStatusCode.OK, Envelop(c_Succes, false, null, waarde));
    }

    private static JObject Envelop(int melding, bool fout, string tekst, JToken waarde) => new()
    {
        ["Fout"] = fout,
        ["Melding"] = tekst,
        ["EMelding"] = melding,
        ["Waarde"] = waarde,
    };

    private static void Schrijf(HttpListenerResponse response, HttpStatusCode status, JObject inhoud) =>
        Schrijf(response, status, inhoud?.ToString(Formatting.None));
}
