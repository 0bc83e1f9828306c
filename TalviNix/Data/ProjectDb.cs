using TalviNix.BL;
using TalviNix.Configuratie;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;

namespace TalviNix.Data;

/// <summary>
/// De opslag van één project.
/// </summary>
public abstract class ProjectDb : IProjectDb
{
    protected ProjectDb(BProject project)
    {
        _Project = project;
    }

    public BProject _Project { get; }

    private IServerMap? m_ServerMap;

    /// <summary>De mappen op de server, waarin het project en zijn begrotingen staan.</summary>
    protected IServerMap _serverMap => m_ServerMap ??= IoC.Resolve<IServerMap>();

    /// <returns>Het id van het project; een nieuw project krijgt het van de opslag.</returns>
    public abstract int Opslaan(BProject project, bool prjGewijzigd, bool prjBgrTabelGewijzigd);

    public abstract void Hernoemen();

    public abstract void Verwijderen();

    /// <summary>
    /// Het project met dit id, of null als het niet (meer) bestaat. Projecten staan alleen op SQL
    /// Server; een begrotingsbestand houdt alleen het id van zijn project, dus in de bestandsmodus
    /// is er geen project.
    /// </summary>
    public static ProjectDb? GeefProject(int projectId)
    {
        return ConfiguratieHelper.IsSqlServerDatabase ? IoC.Resolve<IProjectFactory>().LeesProject(projectId) : null;
    }
}
