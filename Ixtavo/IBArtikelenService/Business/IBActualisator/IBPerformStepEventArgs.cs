namespace Ixtavo.IBArtikelenService.Business.IBActualisator;

/// <summary>
/// Progress of an update: step Current of Total; IsTheLastProcess for the last of the update's
/// phases.
/// </summary>
public class IBPerformStepEventArgs : EventArgs
{
    public int Current { get; init; }

    public int Total { get; init; }

    public bool IsTheLastProcess { get; init; }
}
