// Stand-in for the licence activation service (a host these machines lack): a small HTTP server on
// the loopback address that refuses every activation, as the real service does for a user without
// a licence. It holds no key and hands out no token.
using System.IO;
using System.Net;
using System.Text;
using LokaleServers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LicentieService;

/// <summary>
/// Serves /activaties on localhost at the given port: POST (ask for a seat) answers 409 with status
/// "NoLicense"; DELETE (give a seat back) answers 404, as no seat was ever handed out. A request
/// without a bearer token gets 401, any other route 404. Every request is written to the log.
/// </summary>
public sealed class LicentieServer : LokaleServer
{
    private readonly TextWriter m_Log;

    public LicentieServer(int poort, TextWriter log)
        : base($"http://localhost:{poort}/", "LicentieServer")
    {
        m_Log = log;
    }

    /// <summary>The number of activations asked for and refused.</summary>
    public int Geweigerd { get; private set; }

    protected override void Beantwoord(HttpListenerContext context)
    {
        var request = context.Request;
        string inhoud;
        using (var lezer = new StreamReader(request.InputStream, Encoding.UTF8))
        {
            inhoud = lezer.ReadToEnd();
        }

        string route = request.Url.AbsolutePath.Trim('/').ToLowerInvariant();
        string autorisatie = request.Headers["Authorization"];
        HttpStatusCode status;
        JObject antwoord = null;
        if (autorisatie == null || !autorisatie.StartsWith("Bearer ", StringComparison.Ordinal) || autorisatie.Length == "Bearer ".Length)
        {
            status = HttpStatusCode.Unauthorized;
        }
        else if (route == "activaties" && request.HttpMethod == "POST")
        {
            status = HttpStatusCode.Conflict;
            antwoord = new JObject { ["Status"] = "NoLicense" };
            Geweigerd++;
        }
        else
        {
            status = HttpStatusCode.NotFound;
        }

        lock (m_Log)
        {
            m_Log.WriteLine($"{DateTime.Now:HH:mm:ss} licentie-stand-in: {request.HttpMethod} {request.Url.AbsolutePath} {inhoud} -> {(int)status} {antwoord?.ToString(Formatting.None)}");
            m_Log.Flush();
        }

        Schrijf(context.Response, status, antwoord?.ToString(Formatting.None));
    }
}
