// Stand-in for the ERP data service (a host these machines lack): starts ErpDataServer on the port of
// its settings (App.config "Poort", or --poort N) with its data file ("Gegevens", or --gegevens FILE)
// and serves until it is stopped.
using System.IO;
using LokaleServers;

namespace ErpDataService;

public static class Program
{
    public static int Main(string[] args)
    {
        string gegevens = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LokaleServer.Argument(args, "--gegevens"));
        return LokaleServer.Draai(new ErpDataServer(int.Parse(LokaleServer.Argument(args, "--poort")), gegevens, Console.Out), $"ERP-dataservice stand-in ({gegevens})");
    }
}
