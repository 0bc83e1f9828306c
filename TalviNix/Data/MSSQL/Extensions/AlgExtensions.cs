/*
 * Converts an Alg row into a BBegrotingsGegeven, or into a BGebruikersGegeven when the row has a
 * category.
 */
using System.Diagnostics.CodeAnalysis;
using TalviNix.BL;
using TalviNix.Data.MSSQL.Models;

namespace TalviNix.Data.MSSQL.Extensions;

[SuppressMessage("ReSharper", "InconsistentNaming")]
internal static class AlgExtensions
{
    public static BBegrotingsGegeven AsBegrotingsGegeven(this Alg alg)
    {
        var tpe = BBegrotingsGegeven.MaakEGgvTpe(alg.Tpe);
        // A null or empty Cat picks the plain type, and in both branches a null Rglnr is passed as
        // 0.
        if (string.IsNullOrEmpty(alg.Cat))
            return new BBegrotingsGegeven(alg.Nme, tpe, alg.Oms, alg.Wde, alg.Rglnr ?? 0, alg.Mstkid);
        return new BGebruikersGegeven(alg.Nme, alg.Cat, tpe, alg.Oms, alg.Wde, alg.Rglnr ?? 0, alg.Mstkid);
    }
}
