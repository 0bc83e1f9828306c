using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;

namespace TalviNix.UI.Programma.Startup;

/// <summary>
/// Meldt de gebruiker aan: de activatie van de licentie gaat met zijn identiteit en het
/// hoofdvenster leest bij het maken zijn bedrijf. Zonder aanmelding start het programma niet. De
/// activatie zelf vraagt de licentiecontrole van de achtergrondtimer aan (met het hoofdvenster);
/// een geweigerde activatie sluit daar het programma.
/// </summary>
internal sealed class LicentieActiveren : IStartupEventHandler
{
    private readonly IBrinkSwbProvider _brinkSwbProvider = IoC.Resolve<IBrinkSwbProvider>();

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

        return StartupEventResult.Succes(this);
    }
}
