using TalviNix.BL;
using TalviNix.BL.Brink;

namespace TalviNix.Data.Interfaces;

/// <summary>
/// De tabel met de elementen van een begroting.
/// </summary>
public interface IEltTabel
{
    BElement? LeesElement(int eltIdVergelijk, IBegroting begroting);

    void SchrijfElement(BElement element, bool alleenWijzigingen);

    void SchrijfElementen(IEnumerable<BElement> elementen, bool alleenWijzigingen);

    void VerwijderElement(int eltId);

    void Sluiten();

    void VerwijderElementen(IEnumerable<int> regelIds);
}
