// Stand-in for the client of the 2BA article services (outside code no registry serves here).
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace TweeBA;

/// <summary>
/// What the clients of the 2BA services share: a request to a route of the web API with the
/// session's bearer token. A route that is not found gives null; any other failure throws the
/// WebException (a ProtocolError for an answer other than success).
/// </summary>
public abstract class B2BAClient
{
    private readonly I2BASessie m_Sessie;

    protected B2BAClient(I2BASessie sessie)
    {
        m_Sessie = sessie;
    }

    protected T Vraag<T>(string methode, string route) where T : class
    {
        using var web = new WebClient { Encoding = Encoding.UTF8 };
        web.Headers[HttpRequestHeader.Authorization] = "Bearer " + m_Sessie.AccessToken;
        var adres = new Uri(new Uri(m_Sessie.ApiUrl.ToString().TrimEnd('/') + "/"), route);
        try
        {
            string antwoord = methode == "GET" ? web.DownloadString(adres) : web.UploadString(adres, methode, string.Empty);
            return JsonConvert.DeserializeObject<T>(antwoord);
        }
        catch (WebException ex) when ((ex.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.NotFound)
        {
            return null;
        }
    }

    protected static string Waarde(string waarde) => Uri.EscapeDataString(waarde ?? string.Empty);
}
