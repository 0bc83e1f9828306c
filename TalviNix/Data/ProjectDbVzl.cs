/*
 * An ordered, append-only collection of ProjectDb objects. It is backed by a List, so indexing and
 * enumeration follow insertion order, and an index outside 0..Aantal-1 throws.
 */
using System.Collections;

namespace TalviNix.Data;

/// <summary>
/// De projecten in een map.
/// </summary>
public class ProjectDbVzl : IEnumerable<ProjectDb>
{
    private readonly List<ProjectDb> m_Projecten = new();

    public int Aantal => m_Projecten.Count;

    public ProjectDb this[int index] => m_Projecten[index];

    public void Toevoegen(ProjectDb project) => m_Projecten.Add(project);

    public IEnumerator<ProjectDb> GetEnumerator() => m_Projecten.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
