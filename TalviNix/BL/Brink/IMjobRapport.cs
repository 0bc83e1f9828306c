using System.Data;

namespace TalviNix.BL.Brink;

/// <summary>
/// The MJOB (multi-year maintenance plan) report of an estimate: the table into which the estimate
/// writes, per report row, the scenario of its maintenance line, so the report form can take the
/// estimate's own cycles and direct totals over the report data.
/// </summary>
public interface IMjobRapport
{
    /// <summary>
    /// A new, empty enrichment table: bgrregelnr (report row number), ondcode (maintenance code),
    /// hndcode (action code), cyclus (the action's cycle in the scenario) and the line's direct total
    /// in a column named after its datum (<see cref="EBegrotingsRegelKolom.DRKTOT"/>).
    /// </summary>
    DataTable GeefNieuwOnderhoudRapportVerrijkingsTabel();
}
