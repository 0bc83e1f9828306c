using TalviNix.BL;
using TalviNix.BL.Brink;

namespace TalviNix.Data.Interfaces;

/// <summary>
/// De tabel met de valuta van de begroting van een begroting.
/// </summary>
public interface IBvaTabel
{
    BDocValuta LeesBgrValuta(IList<BValutaDeco> bva);

    void SchrijfBgrValutaDeco(BValutaDeco bgrVal, bool alleenWijzigingen);

    void SchrijfBgrValuta(BDocValuta bgrVal, bool alleenWijzigingen);

    void VerwijderBgrValuta(int id);

    void Sluiten();
}
