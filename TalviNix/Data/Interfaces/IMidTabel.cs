using TalviNix.BL;
using TalviNix.BL.Brink;

namespace TalviNix.Data.Interfaces;

/// <summary>
/// De tabel met de middelen van een begroting.
/// </summary>
public interface IMidTabel
{
    BMiddel? LeesMiddel(int midIdVergelijk);

    BMiddel? LeesMiddel(string midCde);

    void SchrijfMiddel(BMiddel middel, bool alleenWijzigingen);

    void VerwijderMiddel(int midId);

    void SchrijfMiddelen(IEnumerable<BMiddel> middelen, bool alleenWijzigingen);

    void VerwijderMiddelen(IEnumerable<BMiddel> middelen);

    void Sluiten();
}
