using TalviNix.BL;
using TalviNix.BL.Brink;

namespace TalviNix.Data.Interfaces;

/// <summary>
/// De tabel met de structuur (volgorde en niveaus van de regels) van een begroting.
/// </summary>
public interface IStuTabel
{
    int AantalRecords();

    BStructuurRegel LeesStructuurRegel();

    void SchrijfStructuur(IStructuur structuur, bool alleenWijzigingen);

    void Sluiten();
}
