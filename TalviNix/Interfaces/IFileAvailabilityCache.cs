using Ixtavo.FileLocking;

namespace TalviNix.Interfaces;

/// <summary>
/// Houdt per map bij welke bestanden vergrendeld zijn, zodat een bestandenlijst niet elk bestand
/// apart hoeft te bevragen.
/// </summary>
public interface IFileAvailabilityCache
{
    FileAvailability? GetFileAvailability(string location);

    Task ReadLocation(string map);
}
