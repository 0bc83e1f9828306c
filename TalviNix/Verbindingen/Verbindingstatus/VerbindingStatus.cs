/*
 * Immutable pairing of a connection URL with its active flag, so changing the status means
 * building a new instance.
 */
using TalviNix.Configuratie;

namespace TalviNix.Verbindingen.Verbindingstatus;

public sealed class VerbindingStatus
{
    public VerbindingUrl Url { get; }
    public bool IsActive { get; }

    public VerbindingStatus(VerbindingUrl url, bool isActive)
    {
        Url = url;
        IsActive = isActive;
    }

    public override string ToString()
    {
        return $"{Url} - {IsActive}";
    }
}
