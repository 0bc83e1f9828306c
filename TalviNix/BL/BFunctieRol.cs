/*
 * Links a function to a role by id as a saved item whose deleted state comes from its mutation
 * status; only the role id can change after construction.
 */
using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>A function a role may use.</summary>
public class BFunctieRol : BBewaarItem
{
    public BFunctieRol(int functieId, int rolId)
    {
        _FunctieId = functieId;
        _RolId = rolId;
    }

    public BFunctieRol(int id, int functieId, int rolId) : this(functieId, rolId)
    {
        _Id = id;
    }

    public int _Id { get; set; }

    public bool _Verwijderd => _MutatieStatus == BewaarItemMutatieStatus.Verwijderd;

    public int _FunctieId { get; }

    public int _RolId { get; set; }
}
