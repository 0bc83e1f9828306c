/*
 * Represents a folder that points to another Map through ParentMapId and holds budgets and two
 * separate sets of projects.
 */
namespace TalviNix.Data.SQLite.Models;

public class Map
{
    /// <summary>
    /// All three collections start as empty HashSets, so a new Map can be filled at once.
    /// ProjectBegrotingMappen and ProjectMappen are distinct Project sets.
    /// </summary>
    public Map()
    {
        Begrotingen                     = new HashSet<Begroting>();
        ProjectBegrotingMappen          = new HashSet<Project>();
        ProjectMappen                   = new HashSet<Project>();
    }

    public int                          MapId                               { get; set; }
    public int                          ParentMapId                         { get; set; }
    public string                       Naam                                { get; set; } = null!;

    public ICollection<Begroting>       Begrotingen                         { get; set; }
    public ICollection<Project>         ProjectBegrotingMappen              { get; set; }
    public ICollection<Project>         ProjectMappen                       { get; set; }
}
