// Stand-in for the sign-in service (Azure AD B2C) and the account portal (hosts these machines lack):
// starts AanmeldServer on the port of its settings (App.config "Poort", or --poort N) and PortaalServer
// on "Portaalpoort" (or --portaalpoort N) with its data file ("Portaalgegevens", or --portaalgegevens
// FILE), and serves until it is stopped.
using System.IO;
using LokaleServers;

namespace AanmeldService;

public static class Program
{
    public static int Main(string[] args)
    {
        var aanmelden = new AanmeldServer(int.Parse(LokaleServer.Argument(args, "--poort")), Console.Out);
        string gegevens = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LokaleServer.Argument(args, "--portaalgegevens"));
        using var portaal = new PortaalServer(int.Parse(LokaleServer.Argument(args, "--portaalpoort")), gegevens, aanmelden, Console.Out);
        portaal.Start();
        Console.WriteLine($"Portaal stand-in ({gegevens}): {portaal.Adres}");
        return LokaleServer.Draai(aanmelden, "Aanmeld stand-in");
    }
}
