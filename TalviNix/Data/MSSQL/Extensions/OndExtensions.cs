/*
 * Maps a stored Ond row to a BOnderdeel, converting decimal columns to double, the numeric flag to
 * bool and the row number to text.
 */
using TalviNix.BL;
using TalviNix.Data.MSSQL.Models;

namespace TalviNix.Data.MSSQL.Extensions;

internal static class OndExtensions
{
    public static BOnderdeel AsBOnderdeel(this Ond ond)
    {
        int ondid = ond.Ondid;
        // A missing project id becomes 0.
        int prjid = ond.Prjid.GetValueOrDefault();
        string cd = ond.Cd;
        // Invariant culture keeps the row-number text independent of the current thread culture.
        string rglnr = ond.Rglnr.ToString(System.Globalization.CultureInfo.InvariantCulture);
        string oms = ond.Oms;
        string enh = ond.Enh;
        double hvh = (double)ond.Hvh;
        string naam = ond.Naam;
        double inkbedr = (double)ond.Inkbedr;
        // Any nonzero value counts as true.
        bool oftind = ond.Oftind != 0;
        double totaal = (double)ond.Totaal;
        return new BOnderdeel(ondid, prjid, cd, rglnr, oms, enh, hvh, naam, inkbedr, oftind, totaal);
    }
}
