// Stand-in for the licence activation service (a host these machines lack): starts LicentieServer on
// the port of its settings (App.config "Poort", or --poort N) and serves until it is stopped.
using LokaleServers;

namespace LicentieService;

public static class Program
{
    public static int Main(string[] args) =>
        LokaleServer.Draai(new LicentieServer(int.Parse(LokaleServer.Argument(args, "--poort")), Console.Out), "Licentie stand-in (weigert elke activering)");
}
