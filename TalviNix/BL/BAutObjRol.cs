/*
 * Records one authorisation of a role on an object as ids plus the object's context type; its
 * deleted state is read from the saved item's mutation status.
 */
using TalviNix.BL.Brink;
using TalviNix.Business.Interfaces;

namespace TalviNix.BL;

/// <summary>An object (a folder in a context) a role is authorised for.</summary>
public class BAutObjRol : BBewaarItem
{
    public BAutObjRol(int autObjId, int rolId, EMapContext objType)
    {
        _AutObjId = autObjId;
        _RolId = rolId;
        _ObjType = objType;
    }

    public BAutObjRol(int id, int autObjId, int rolId, EMapContext objType) : this(autObjId, rolId, objType)
    {
        _Id = id;
    }

    public int _Id { get; set; }

    public bool _Verwijderd => _MutatieStatus == BewaarItemMutatieStatus.Verwijderd;

    public int _AutObjId { get; }

    /// <summary>
    /// Only the role id can change; the object and its type stay fixed after construction.
    /// </summary>
    public int _RolId { get; set; }

    public EMapContext _ObjType { get; }
}
