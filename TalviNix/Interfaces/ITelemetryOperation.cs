namespace TalviNix.Interfaces;

/// <summary>
/// De telemetrie-operatie van één programmasessie: gestart bij het opstarten, afgesloten (met of
/// zonder succes) bij het afsluiten.
/// </summary>
public interface ITelemetryOperation
{
    /// <summary>Start de sessie-operatie; een tweede aanroep doet niets.</summary>
    void Init();

    /// <summary>Sluit de sessie-operatie af en verstuurt hem met het resultaat.</summary>
    void Exit(bool isOperationSuccessful);
}
