namespace TalviNix.BL.MetenInBim;

/// <summary>
/// Stand-in for the service bus over which a BIM application (measuring in a model) and the
/// program exchange their messages. That bus is an outside host these machines lack: a bus never
/// connects, so a BIM session is never alive and the windows report that the connection failed.
/// </summary>
public abstract class BimServiceBus
{
    protected BimServiceBus(EBimApplication applicatie)
    {
        Applicatie = applicatie;
    }

    /// <summary>The BIM application whose messages this bus carries.</summary>
    public EBimApplication Applicatie { get; }

    public bool IsVerbonden { get; private set; }

    /// <summary>Connects to the bus; false when it cannot be reached (always, here).</summary>
    public bool Verbinden()
    {
        IsVerbonden = false;
        return IsVerbonden;
    }

    public void Sluiten() => IsVerbonden = false;

    /// <summary>Asks the BIM application to show the measurement of a link; nothing is sent without a connection.</summary>
    public Task ToonKoppeling(Guid koppelingsId) => Task.CompletedTask;

    /// <summary>
    /// True for an error raised by a bus (the exception or one it wraps comes from a BimServiceBus):
    /// such errors repeat for as long as the bus cannot be reached, so the telemetry counts them once.
    /// </summary>
    public static bool IsPossibleHighRateServiceBusError(Exception? exception)
    {
        for (var e = exception; e != null; e = e.InnerException)
        {
            if (e.TargetSite?.DeclaringType is Type t && typeof(BimServiceBus).IsAssignableFrom(t))
                return true;
        }
        return false;
    }
}
