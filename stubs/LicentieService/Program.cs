// Stand-in for the licence activation service (a host these machines lack): starts LicentieServer on
// the port of its settings (App.config "Poort", or --poort N) and serves until it is stopped.
using System.Configuration;
using System.Threading;

namespace LicentieService;

public static class Program
{
    public static int Main(string[] args)
    {
        int i = Array.IndexOf(args, "--poort");
        int poort = int.Parse(i >= 0 && i + 1 < args.Length ? args[i + 1] : ConfigurationManager.AppSettings["Poort"]);

        using var server = new LicentieServer(poort, Console.Out);
        server.Start();
        Console.WriteLine($"Licentie stand-in (weigert elke activering): {server.Adres}");

        var stop = new ManualResetEvent(false);
        Console.CancelKeyPress += (_, e) =>
        {
            e.Cancel = true;
            stop.Set();
        };
        stop.WaitOne();
        return 0;
    }
}
