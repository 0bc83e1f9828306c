// Stand-in for the account portal ("Mijn IXTAVO", a host these machines lack): a small HTTP server on
// the loopback address that answers the program's MijnIxtavoClient for the company of the signed-in
// user: its users and its groups, computed from the groups of its data file and the users who signed
// in at the sign-in stand-in while it runs. It gives no roles.
using System.IO;
using System.Net;
using System.Text;
using LokaleServers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AanmeldService;

/// <summary>
/// Serves on localhost at the given port, with an access token of the sign-in (else 401): GET groups
/// (each group of the data file with its members) and GET users (the company's users: the members of
/// its groups and the users who signed in for it, each with the groups they are in). A company's ids
/// are its own: a group's id follows from the company and the group's name, a user's id is the one
/// of the sign-in's tokens. Other routes give 404. Every request is written to the log.
/// </summary>
public sealed class PortaalServer : LokaleServer
{
    private readonly AanmeldServer m_Aanmelden;
    private readonly JArray m_Groepen;
    private readonly TextWriter m_Log;

    public PortaalServer(int poort, string gegevensBestand, AanmeldServer aanmelden, TextWriter log)
        : base($"http://localhost:{poort}/", "PortaalServer")
    {
        m_Aanmelden = aanmelden;
        m_Groepen = (JArray)JObject.Parse(File.ReadAllText(gegevensBestand))["Groepen"];
        m_Log = log;
    }

    protected override void Beantwoord(HttpListenerContext context)
    {
        var request = context.Request;
        string autorisatie = request.Headers["Authorization"] ?? string.Empty;
        var aangemeld = autorisatie.StartsWith("Bearer ", StringComparison.Ordinal) ? m_Aanmelden.Aangemeld(autorisatie.Substring("Bearer ".Length)) : null;

        (HttpStatusCode status, JArray antwoord) = (request.HttpMethod, request.Url.AbsolutePath.Trim('/')) switch
        {
            _ when aangemeld == null => (HttpStatusCode.Unauthorized, null),
            ("GET", "groups") => (HttpStatusCode.OK, Groepen(aangemeld.Value.Bedrijf)),
            ("GET", "users") => (HttpStatusCode.OK, Gebruikers(aangemeld.Value.Bedrijf)),
            _ => (HttpStatusCode.NotFound, null),
        };

        lock (m_Log)
        {
            m_Log.WriteLine($"{DateTime.Now:HH:mm:ss} portaal-stand-in: {request.HttpMethod} {request.Url.AbsolutePath} gebruiker={aangemeld?.Gebruiker} -> {(int)status}");
            m_Log.Flush();
        }

        Schrijf(context.Response, status, antwoord?.ToString(Formatting.None));
    }

    /// <summary>The company's groups, each with its members.</summary>
    private JArray Groepen(string bedrijf) =>
        new(m_Groepen.Select(g => new JObject
        {
            ["id"] = AanmeldServer.Id("groep:" + bedrijf + ":" + g["Naam"]),
            ["name"] = g["Naam"],
            ["users"] = new JArray(g["Leden"].Select(lid => Gebruiker((string)lid))),
        }));

    /// <summary>The company's users, each with the groups they are in.</summary>
    private JArray Gebruikers(string bedrijf)
    {
        var groepen = Groepen(bedrijf);
        var namen = groepen.SelectMany(g => g["users"].Select(u => (string)u["userName"])).Concat(m_Aanmelden.Aangemelden(bedrijf)).Distinct();
        return new JArray(namen.Select(naam =>
        {
            var gebruiker = Gebruiker(naam);
            gebruiker["groups"] = new JArray(groepen
                .Where(g => g["users"].Any(u => (string)u["userName"] == naam))
                .Select(g => new JObject { ["id"] = g["id"], ["name"] = g["name"] }));
            return gebruiker;
        }));
    }

    private static JObject Gebruiker(string naam) => new() { ["id"] = AanmeldServer.GebruikerId(naam), ["userName"] = naam };
}
