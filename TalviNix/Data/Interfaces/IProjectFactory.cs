using TalviNix.BL;

namespace TalviNix.Data.Interfaces;

/// <summary>
/// Leest en maakt de projecten in de opslag.
/// </summary>
public interface IProjectFactory
{
    IProjectDb MaakProject(BProject projectBl);

    IList<string> LeesProjectNamen(int mapId);

    ProjectDbVzl LeesProjecten(string mapNaam);

    ProjectDbVzl LeesProjecten(int mapId);

    ProjectDb? LeesProject(int projectId);

    ProjectDb? LeesProject(string mapnaam, string cd);
}
