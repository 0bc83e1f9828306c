namespace TalviNix.BL;

/// <summary>
/// The objects (folders) a role is authorised for.
/// </summary>
public class BAutObjRolVzl : BBewaarItemLijst<BAutObjRol>
{
}
