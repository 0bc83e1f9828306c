// Shared by the local stand-ins for web services these machines lack (licence, sign-in, cost
// database, IB, 2BA): an HTTP server on the loopback address that answers each request on its own thread.
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace LokaleServers;

/// <summary>Listens at <see cref="Adres"/> and hands every request to <see cref="Beantwoord"/>.</summary>
public abstract class LokaleServer : IDisposable
{
    private readonly HttpListener m_Listener = new();
    private readonly Thread m_Thread;

    protected LokaleServer(string adres, string naam)
    {
        Adres = adres;
        m_Listener.Prefixes.Add(Adres);
        m_Thread = new Thread(Luister) { IsBackground = true, Name = naam };
    }

    /// <summary>The address the program's setting points at.</summary>
    public string Adres { get; }

    public void Start()
    {
        m_Listener.Start();
        m_Thread.Start();
    }

    public void Dispose()
    {
        m_Listener.Close();
    }

    protected abstract void Beantwoord(HttpListenerContext context);

    /// <summary>A request whose answer failed otherwise than by the client going away; true when handled.</summary>
    protected virtual bool Mislukt(HttpListenerContext context, Exception ex) => false;

    /// <summary>Answers with <paramref name="status"/> and, unless null, the text <paramref name="inhoud"/> of <paramref name="type"/>.</summary>
    protected static void Schrijf(HttpListenerResponse response, HttpStatusCode status, string inhoud, string type = "application/json")
    {
        response.StatusCode = (int)status;
        if (inhoud != null)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(inhoud);
            response.ContentType = type + "; charset=utf-8";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }
        response.Close();
    }

    /// <summary>The fields of a form body (application/x-www-form-urlencoded).</summary>
    protected static Dictionary<string, string> LeesFormulier(string inhoud)
    {
        var velden = new Dictionary<string, string>();
        foreach (string paar in inhoud.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
        {
            int i = paar.IndexOf('=');
            string naam = i < 0 ? paar : paar.Substring(0, i);
            string waarde = i < 0 ? string.Empty : paar.Substring(i + 1);
            velden[Uri.UnescapeDataString(naam.Replace('+', ' '))] = Uri.UnescapeDataString(waarde.Replace('+', ' '));
        }
        return velden;
    }

    private void Luister()
    {
        while (m_Listener.IsListening)
        {
            HttpListenerContext context;
            try
            {
                context = m_Listener.GetContext();
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            catch (Exception) when (!m_Listener.IsListening)
            {
                return;
            }
            catch (HttpListenerException)
            {
                continue;
            }

            try
            {
                Beantwoord(context);
            }
            catch (Exception ex) when (ex is HttpListenerException or ObjectDisposedException or IOException)
            {
                // The client went away or the listener answered the request itself (such as 411).
            }
            catch (Exception ex) when (Mislukt(context, ex))
            {
            }
        }
    }

    /// <summary>
    /// The console program of a stand-in: the value of argument <paramref name="naam"/>, else the
    /// setting of that name in App.config ("--poort" -> "Poort").
    /// </summary>
    public static string Argument(string[] args, string naam)
    {
        int i = Array.IndexOf(args, naam);
        return i >= 0 && i + 1 < args.Length ? args[i + 1] : ConfigurationManager.AppSettings[char.ToUpperInvariant(naam[2]) + naam.Substring(3)];
    }

    /// <summary>Starts the server, writes its address to the console and serves until Ctrl+C.</summary>
    public static int Draai(LokaleServer server, string omschrijving)
    {
        using (server)
        {
            server.Start();
            Console.WriteLine($"{omschrijving}: {server.Adres}");

            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (_, e) =>
            {
                e.Cancel = true;
                stop.Set();
            };
            stop.WaitOne();
        }
        return 0;
    }
}
