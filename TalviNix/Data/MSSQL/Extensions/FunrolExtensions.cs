/*
 * Builds a BFunctieRol from a Funrol row's Id, Funid and Rolid, then calls MutatieVerwerkt on it
 * before returning it.
 */
using TalviNix.BL;
using TalviNix.Data.MSSQL.Models;

namespace TalviNix.Data.MSSQL.Extensions;

internal static class FunrolExtensions
{
    public static BFunctieRol AsBFunctieRol(this Funrol funrol)
    {
        BFunctieRol result = new BFunctieRol(funrol.Id, funrol.Funid, funrol.Rolid);
        result.MutatieVerwerkt();
        return result;
    }
}
