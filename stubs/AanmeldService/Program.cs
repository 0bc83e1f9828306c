// Stand-in for the sign-in service (Azure AD B2C) (a host these machines lack): starts AanmeldServer on
// the port of its settings (App.config "Poort", or --poort N) and serves until it is stopped.
using LokaleServers;

namespace AanmeldService;

public static class Program
{
    public static int Main(string[] args) =>
        LokaleServer.Draai(new AanmeldServer(int.Parse(LokaleServer.Argument(args, "--poort")), Console.Out), "Aanmeld stand-in");
}
