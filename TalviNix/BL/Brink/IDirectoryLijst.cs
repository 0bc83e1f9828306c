namespace TalviNix.BL.Brink;

/// <summary>
/// A list of files (or stored tables) that a file window shows: per entry its location and
/// whether it can be opened.
/// </summary>
public interface IDirectoryLijst : ILijstGegevens
{
    string Locatie(int pIndex);

    ELocatieType LocatieType();

    bool HeeftStatus();

    EDLStatus Status(int index);

    void Verversen();

    /// <summary>Shows the items of another folder: reads the list again for that folder.</summary>
    void Verversen(string directory);

    void Verwijderen(int index);
}
