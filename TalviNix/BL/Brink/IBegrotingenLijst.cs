namespace TalviNix.BL.Brink;

/// <summary>
/// Een lijst van begrotingen zoals het bestandenbeheer haar toont.
/// </summary>
public interface IBegrotingenLijst : IDirectoryLijst
{
    /// <summary>Leest de lijst opnieuw in voor de begrotingen van dit project.</summary>
    void Verversen(int projectId);
}
