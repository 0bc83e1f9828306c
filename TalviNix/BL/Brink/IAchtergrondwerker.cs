namespace TalviNix.BL.Brink;

/// <summary>
/// Runs background work (with a progress dialog) and background tasks (one after the other).
/// </summary>
public interface IAchtergrondwerker
{
    Exception _Exception { get; }

    object _Resultaat { get; }

    int _AantalTaken { get; }

    void Uitvoeren(IAchtergrondwerk werk);

    void Uitvoeren(BAchtergrondtaak taak);

    /// <summary>
    /// Waits until the task is done, starting it first when it has not started.
    /// </summary>
    void Voltooien(BAchtergrondtaak taak);
}
