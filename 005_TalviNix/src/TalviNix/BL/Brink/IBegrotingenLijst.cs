namespace TalviNix.BL.Brink;

/// <summary>
/// A file list of budgets that can be read again for one project only.
/// </summary>
public interface IBegrotingenLijst : IDirectoryLijst
{
    /// <summary>Reads the budgets of the project again.</summary>
    void Verversen(int projectId);
}
