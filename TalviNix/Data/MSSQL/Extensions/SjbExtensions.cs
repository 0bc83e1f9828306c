/*
 * Builds a BOpmaakSjabloon from an Sjb row; tabelSoort and tabelNaam come from the caller, not
 * from the row.
 */
using TalviNix.BL.Brink;
using TalviNix.Data.MSSQL.Models;

namespace TalviNix.Data.MSSQL.Extensions;

internal static class SjbExtensions
{
    public static BOpmaakSjabloon AsBOpmaakSjabloon(this Sjb sjb, string tabelSoort, string tabelNaam)
    {
        return new BOpmaakSjabloon(sjb.Sjbid, sjb.Nme, sjb.Oms, sjb.Snt, tabelSoort, tabelNaam);
    }
}
