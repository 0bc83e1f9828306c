/*
 * Maps an AutObjRol row to a BAutObjRol by converting the stored ObjType text to an EMapContext,
 * then calls MutatieVerwerkt on the new object before returning it.
 */
using System.Diagnostics.CodeAnalysis;
using TalviNix.BL;
using TalviNix.Data.MSSQL.Models;
using TalviNix.Business.Interfaces;

namespace TalviNix.Data.MSSQL.Extensions;

[SuppressMessage("ReSharper", "InconsistentNaming")]
internal static class AutObjRolExtensions
{
    public static BAutObjRol AsBAutObjRol(this AutObjRol autObjRol)
    {
        EMapContext objType = autObjRol.ObjType.VanTekst();
        BAutObjRol retBAutObjRol = new(autObjRol.Id, autObjRol.ObjId, autObjRol.RolId, objType);
        retBAutObjRol.MutatieVerwerkt();
        return retBAutObjRol;
    }
}
