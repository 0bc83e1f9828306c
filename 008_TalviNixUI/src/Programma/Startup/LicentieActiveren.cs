using TalviNix.Business.Licentie;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Licentie;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Programma.Startup;

/// <summary>
/// Meldt de gebruiker aan (het hoofdvenster leest bij het maken het bedrijf van de aangemelde
/// gebruiker) en vraagt de activatie van een licentie aan. Zonder aanmelding start het programma
/// niet; een geweigerde activatie sluit het programma bij de controle van de achtergrondtimer.
/// </summary>
internal sealed class LicentieActiveren : IStartupEventHandler
{
    private readonly IBrinkSwbProvider _brinkSwbProvider = IoC.Resolve<IBrinkSwbProvider>();
    private readonly ILicentieActivatie _licentieActivatie = IoC.Resolve<ILicentieActivatie>();
    private readonly ILogger<LicentieActiveren> _logger = IoC.ResolveLogger<LicentieActiveren>();

    public string Message => ProjectResources.LicentieActiveren;

    public int Order => (int)StartupEventOrderEnum.LicentieActiveren;

    public bool RelatesToConfiguration => false;

    public string FailReason { get; private set; } = string.Empty;

    public StartupEventResult RunStep()
    {
        if (!_brinkSwbProvider.Login())
        {
            FailReason = ProjectResources.KanLicentieNietActiveren;
            return StartupEventResult.Failure(this);
        }

        var status = _licentieActivatie.ProbeerActivatietokenTeVerlengenIndienNodig();
        if (status != LicentieActivatie.EStatus.Succes)
        {
            _logger.LogWarning(new EventId((int)status), "Licentie niet geactiveerd: {Status}", status);
        }

        return StartupEventResult.Succes(this);
    }
}
