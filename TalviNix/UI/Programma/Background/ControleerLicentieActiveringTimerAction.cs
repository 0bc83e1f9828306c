/*
 * Runs as a periodic timer action that, every sixth period, asks the license activation to extend
 * its token when needed. Any status other than success is logged with the status as event id. The
 * user then sees an owned message box, and the application is forcibly shut down.
 */
using TalviNix.Business.Licentie;
using TalviNix.UI.Licentie;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Programma.Background;

public class ControleerLicentieActiveringTimerAction : ITimerAction
{
    private readonly ILicentieActivatie _licentieActivatie =
        DependencyConfiguration.IoC.Resolve<ILicentieActivatie>();

    private readonly ITradClient _client = DependencyConfiguration.IoC.Resolve<ITradClient>();
    private readonly ILogger<ControleerLicentieActiveringTimerAction> _logger = DependencyConfiguration.IoC.ResolveLogger<ControleerLicentieActiveringTimerAction>();

    public void Execute(int periode)
    {
        if (!IsMinuutVoorbij(periode))
        {
            return;
        }

        var r = _licentieActivatie.ProbeerActivatietokenTeVerlengenIndienNodig();

        // Only Succes lets the application keep running. Every other status leads to shutdown.
        if (r == LicentieActivatie.EStatus.Succes) return;

        _logger.LogWarning(
            new EventId((int)r),
            "Geen geldige licentie verkregen bij verlopen genadetijd. Applicatie wordt afgesloten.");

        MessageBox.Show(
            _client.Form, $"{ProjectResources.BRGeenGeldigeLicentieVerkregen}{Environment.NewLine}" +
                          $"{ProjectResources.BRApplWordtAfgesloten}",
            ProjectResources.BRLicentieVerkrijgen);

        // MessageBox.Show is modal, so shutdown happens only after the user dismisses the message.
        _client.GeforceerdAfsluiten();
    }

    private static bool IsMinuutVoorbij(int periode)
    {
        // Periods 1, 7, 13 and so on qualify. This is offset by one from the backup action's %6 ==
        // 0 check, so both never run in the same period.
        return (periode % 6) == 1;
    }
}
