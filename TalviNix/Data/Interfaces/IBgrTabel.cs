using TalviNix.BL;
using TalviNix.BL.Brink;

namespace TalviNix.Data.Interfaces;

/// <summary>
/// De tabel met de kopgegevens van de begroting van een begroting.
/// </summary>
public interface IBgrTabel
{
    bool IsLeeg();

    IBegroting LeesBegroting(string naam, out int versie, IList<BValutaDeco> bva);

    IBegroting LeesBegroting(string naam, IBegroting bgr, out int versie, IList<BValutaDeco> bva);

    void SchrijfBegroting(IBegroting begroting, bool verstoord);

    void HerSchrijfBegroting(IBegroting begroting, bool verstoord, int mapId);

    void SchrijfBegroting(IBegroting begroting, bool verstoord, int mapId);

    void Sluiten();
}
