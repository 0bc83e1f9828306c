using TalviNix.BL;
using TalviNix.BL.Brink;

namespace TalviNix.Data.Interfaces;

/// <summary>
/// De tabel met de opslagposten van een begroting.
/// </summary>
public interface IOspTabel
{
    BOpslagpost LeesOpslagpost(int id, IBegroting begroting);

    void SchrijfOpslagpost(BOpslagpost opslagpost, bool alleenWijzigingen);

    void VerwijderOpslagpost(int id);

    void Sluiten();

    void SchrijfOpslagposten(IEnumerable<BOpslagpost> opslagposten, bool alleenWIjzigingen);
}
