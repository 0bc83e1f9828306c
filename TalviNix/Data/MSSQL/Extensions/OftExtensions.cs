/*
 * Maps an Oft row to a BOfferte.
 */
using TalviNix.BL;
using TalviNix.Data.MSSQL.Models;

namespace TalviNix.Data.MSSQL.Extensions;

internal static class OftExtensions
{
    public static BOfferte AsBOfferte(this Oft oft)
    {
        int oftid = oft.Oftid;
        int? ondid = oft.Ondid;
        string naam = oft.Naam;
        string opm = oft.Opm;
        double totaal = (double)oft.Totaal;
        System.DateTime? datum = oft.Datum;
        // A missing Datum becomes the local time at the moment of mapping, and a missing Ondid
        // becomes 0.
        return new BOfferte(oftid, datum ?? System.DateTime.Now, naam, opm, ondid.GetValueOrDefault(), totaal);
    }
}
