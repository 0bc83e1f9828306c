namespace TalviNix.UI.Programma.Background;

/// <summary>
/// Een taak die de achtergrondtimer periodiek uitvoert.
/// </summary>
public interface ITimerAction
{
    /// <summary>Wordt elke periode aangeroepen; de taak bepaalt zelf of ze in deze periode iets doet.</summary>
    void Execute(int periode);
}
