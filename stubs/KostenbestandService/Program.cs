// Stand-in for the cost database web API (a host these machines lack): starts KostenbestandServer on
// the port of its settings (App.config "Poort", or --poort N) with its data file ("Gegevens", or
// --gegevens FILE) and serves until it is stopped.
using System.Configuration;
using System.IO;
using System.Threading;

namespace KostenbestandService;

public static class Program
{
    public static int Main(string[] args)
    {
        int poort = int.Parse(Argument(args, "--poort") ?? ConfigurationManager.AppSettings["Poort"]);
        string gegevens = Argument(args, "--gegevens") ?? ConfigurationManager.AppSettings["Gegevens"];
        if (!Path.IsPathRooted(gegevens))
        {
            gegevens = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, gegevens);
        }

        using var server = new KostenbestandServer(poort, gegevens);
        server.Start();
        Console.WriteLine($"Kostenbestand stand-in: {server.Adres} ({gegevens})");

        var stop = new ManualResetEvent(false);
        Console.CancelKeyPress += (_, e) =>
        {
            e.Cancel = true;
            stop.Set();
        };
        stop.WaitOne();
        return 0;
    }

    private static string Argument(string[] args, string naam)
    {
        int i = Array.IndexOf(args, naam);
        return i >= 0 && i + 1 < args.Length ? args[i + 1] : null;
    }
}
