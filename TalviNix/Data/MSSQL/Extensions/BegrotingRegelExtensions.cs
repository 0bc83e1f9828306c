/*
 * Filters a sequence of BBegrotingsRegel items into a new list by the mutation status each item
 * reports, keeping either the Nieuw or the Gewijzigd items.
 */
using System.Collections.Generic;
using System.Linq;
using TalviNix.BL;
using TalviNix.BL.Brink;

namespace TalviNix.Data.MSSQL.Extensions;

internal static class BegrotingRegelExtensions
{
    public static List<T> GeefNieuweLijst<T>(this IEnumerable<T> lijst, bool alleenWijzigingen) where T : BBegrotingsRegel
    {
        // The caller's flag goes unchanged to each item's GeefMutatieStatus, and ToList builds the
        // result at once.
        return lijst.Where((T c) => c.GeefMutatieStatus(alleenWijzigingen) == BewaarItemMutatieStatus.Nieuw).ToList();
    }

    public static List<T> GeefGewijzigdeLijst<T>(this IEnumerable<T> lijst, bool alleenWijzigingen) where T : BBegrotingsRegel
    {
        return lijst.Where((T c) => c.GeefMutatieStatus(alleenWijzigingen) == BewaarItemMutatieStatus.Gewijzigd).ToList();
    }
}
