using System.Linq;
using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>
/// The functions a role may use.
/// </summary>
public class BFunctieRolVzl : BBewaarItemLijst<BFunctieRol>
{
    public BFunctieRol? GeefFunctieRol(int functieId, int rolId) =>
        this.FirstOrDefault(f => f._FunctieId == functieId && f._RolId == rolId);

    /// <summary>Index of the link to the function; -1 when there is none.</summary>
    public int Zoeken(int functieId)
    {
        for (int i = 0; i < _Aantal; i++)
            if (this[i]._FunctieId == functieId) return i;
        return -1;
    }

    public void ZetMutatieStatus(int functieId, int rolId, BewaarItemMutatieStatus status) =>
        GeefFunctieRol(functieId, rolId)?.ZetMutatieStatus(status);
}
