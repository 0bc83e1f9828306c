// Stand-in for the cost database web API (a host these machines lack): starts KostenbestandServer on
// the port of its settings (App.config "Poort", or --poort N) with its data file ("Gegevens", or
// --gegevens FILE) and serves until it is stopped.
using System.IO;
using LokaleServers;

namespace KostenbestandService;

public static class Program
{
    public static int Main(string[] args)
    {
        string gegevens = LokaleServer.Argument(args, "--gegevens");
        if (!Path.IsPathRooted(gegevens))
        {
            gegevens = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, gegevens);
        }

        return LokaleServer.Draai(new KostenbestandServer(int.Parse(LokaleServer.Argument(args, "--poort")), gegevens), $"Kostenbestand stand-in ({gegevens})");
    }
}
