using TalviNix.BL;
using TalviNix.BL.Brink;

namespace TalviNix.Data.Interfaces;

/// <summary>
/// De tabel met de verzamelposten per element van een begroting.
/// </summary>
public interface IVzpTabel
{
    BVerzamelpost LeesVerzamelpost(int eltId, IList<BValutaDeco> valutaVzl);

    void ResetSchrijfId();

    void SchrijfVerzamelpost(int eltId, BVerzamelpost verzamelpost);

    void VerwijderVerzamelposten(int eltId);

    void Sluiten();

    void SchrijfVerzamelposten(IList<KeyValuePair<int, BVerzamelpost>> verzamelposten);
}
