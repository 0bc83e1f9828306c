/*
 * Builds an empty DataTable named onderhoudrapportverrijking with five typed columns (a line
 * number, two codes, a cycle and a total); callers add the rows.
 */
using System.Data;

namespace TalviNix.BL.Brink;

/// <summary>
/// The MJOB report of an estimate (<see cref="IMjobRapport"/>).
/// </summary>
public class BMjobRapport : IMjobRapport
{
    private const string c_TabelNaam = "onderhoudrapportverrijking";

    public DataTable GeefNieuwOnderhoudRapportVerrijkingsTabel()
    {
        var tabel = new DataTable(c_TabelNaam);
        tabel.Columns.Add("bgrregelnr", typeof(int));
        tabel.Columns.Add("ondcode", typeof(string));
        tabel.Columns.Add("hndcode", typeof(string));
        tabel.Columns.Add("cyclus", typeof(short));
        // The column name is the EGegeven member whose number equals EBegrotingsRegelKolom.DRKTOT,
        // so this column depends on both enums keeping those values aligned.
        tabel.Columns.Add(Enum.GetName(typeof(BBegrotingsRegel.EGegeven), (BBegrotingsRegel.EGegeven)EBegrotingsRegelKolom.DRKTOT), typeof(double));
        return tabel;
    }
}
