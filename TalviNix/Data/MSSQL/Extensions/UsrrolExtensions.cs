/*
 * Converts a Usrrol record into a BGebruikerRol, using empty strings for name and description when
 * Usr is null.
 */
using TalviNix.BL;
using TalviNix.Data.MSSQL.Models;

namespace TalviNix.Data.MSSQL.Extensions;

internal static class UsrrolExtensions {
    public static BGebruikerRol AsBGebruikerRol(this Usrrol usrrol) {
        BGebruikerRol result = new(usrrol.Id, usrrol.Usrid, usrrol.Rolid, usrrol.Usr?.Nme ?? string.Empty, usrrol.Usr?.Oms ?? string.Empty);
        return result;
    }
}
