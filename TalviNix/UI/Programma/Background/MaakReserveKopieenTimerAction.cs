/*
 * Makes backup copies through the resolved service, but only in every sixth timer period.
 */
using TalviNix.UI.Programma.Services;

namespace TalviNix.UI.Programma.Background;

public class MaakReserveKopieenTimerAction : ITimerAction
{
    private IReserveKopieService _reserveKopieService = DependencyConfiguration.IoC.Resolve<IReserveKopieService>();

    public void Execute(int periode)
    {
        if (!IsMinuutVoorbij(periode))
        {
            return;
        }

        _reserveKopieService.MaakReserveKopieen();
    }

    private static bool IsMinuutVoorbij(int periode)
    {
        // Periods 0, 6, 12 and so on qualify, including the very first.
        return (periode % 6) == 0;
    }
}
