// Stand-in for the 2BA article services and their sign-in (hosts these machines lack): starts
// TweeBAAanmeldServer on the port "Aanmeldpoort" (or --aanmeldpoort N) and TweeBAServer on "Poort"
// (or --poort N) with its data file ("Gegevens", or --gegevens FILE), and serves until it is stopped.
using System.IO;
using LokaleServers;

namespace TweeBAService;

public static class Program
{
    public static int Main(string[] args)
    {
        string gegevens = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LokaleServer.Argument(args, "--gegevens"));
        using var aanmelden = new TweeBAAanmeldServer(int.Parse(LokaleServer.Argument(args, "--aanmeldpoort")), Console.Out);
        aanmelden.Start();
        Console.WriteLine($"2BA aanmeld stand-in: {aanmelden.Adres}");
        return LokaleServer.Draai(new TweeBAServer(int.Parse(LokaleServer.Argument(args, "--poort")), gegevens, aanmelden, Console.Out), $"2BA stand-in ({gegevens})");
    }
}
