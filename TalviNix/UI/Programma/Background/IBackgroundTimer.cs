namespace TalviNix.UI.Programma.Background;

/// <summary>
/// De timer die de achtergrondtaken (ITimerAction) periodiek uitvoert.
/// </summary>
public interface IBackgroundTimer
{
    void Starten();
}
