/*
 * Builds a BRapportRol from an Rptrol row and calls MutatieVerwerkt on it before returning it.
 */
using TalviNix.BL;
using TalviNix.Data.MSSQL.Models;

namespace TalviNix.Data.MSSQL.Extensions;

internal static class RptrolExtensions
{
    public static BRapportRol AsRapportRol(this Rptrol rol)
    {
        // A missing Rpt or a null Nme both give an empty report name.
        BRapportRol bRapportRol = new BRapportRol(rol.Id, rol.Rptid, rol.Rolid, rol.Rpt?.Nme ?? string.Empty);
        bRapportRol.MutatieVerwerkt();
        return bRapportRol;
    }
}
