/*
 * Defines the ktp table's columns and the typed helpers that create, add and index ktpRow rows,
 * using the same pattern as the elt table. NewktpRow returns a detached row built through
 * NewRowFromBuilder, AddktpRow attaches it, and the indexer and Count read back from Rows.
 */
using System;
using System.Data;

namespace TradData;

/// <summary>
/// Typed table "ktp" of the estimate data written to SQL Server in bulk (one row per item).
/// </summary>
public class ktpDataTable : TypedTableBase<ktpRow>
{
    /// <summary>
    /// The names and types here are what the ktpRow casts expect, so adding, renaming or retyping a
    /// column needs the matching ktpRow property changed too. No primary key is declared, so
    /// duplicate ktpid values go unchecked.
    /// </summary>
    public ktpDataTable()
    {
        TableName = "ktp";
        Columns.Add("altcde", typeof(string));
        Columns.Add("bstcde", typeof(string));
        Columns.Add("btoarb", typeof(decimal));
        Columns.Add("btomta", typeof(decimal));
        Columns.Add("btomte", typeof(decimal));
        Columns.Add("btooda", typeof(decimal));
        Columns.Add("btotot", typeof(decimal));
        Columns.Add("bwcarb", typeof(string));
        Columns.Add("bwcmta", typeof(string));
        Columns.Add("bwcmte", typeof(string));
        Columns.Add("bwcoda", typeof(string));
        Columns.Add("docid", typeof(int));
        Columns.Add("dri", typeof(string));
        Columns.Add("enhprs", typeof(decimal));
        Columns.Add("fachvh", typeof(decimal));
        Columns.Add("hvh", typeof(decimal));
        Columns.Add("ktpid", typeof(int));
        Columns.Add("lngtxt", typeof(string));
        Columns.Add("loccde", typeof(string));
        Columns.Add("ondcde", typeof(string));
        Columns.Add("offertenaam", typeof(string));
        Columns.Add("btwarb", typeof(string));
        Columns.Add("btwmta", typeof(string));
        Columns.Add("btwmte", typeof(string));
        Columns.Add("btwoda", typeof(string));
        // midid is an int like the first column of the mid table, but no DataRelation or
        // constraint ties the two tables, so nothing checks that a matching mid row exists.
        Columns.Add("midid", typeof(int));
        Columns.Add("mpt", typeof(decimal));
        Columns.Add("mstkid", typeof(int));
        Columns.Add("ntoarb", typeof(decimal));
        Columns.Add("ntomta", typeof(decimal));
        Columns.Add("ntomte", typeof(decimal));
        Columns.Add("ntooda", typeof(decimal));
        Columns.Add("ntotot", typeof(decimal));
        Columns.Add("oid", typeof(int));
        Columns.Add("plncde", typeof(string));
        Columns.Add("prdfact", typeof(decimal));
        Columns.Add("pstaard", typeof(string));
        Columns.Add("stt", typeof(int));
        Columns.Add("tij", typeof(decimal));
        Columns.Add("uur", typeof(decimal));
        Columns.Add("vzpid", typeof(string));
        Columns.Add("scenario", typeof(string));
        Columns.Add("mtnguid", typeof(System.Guid));
    }

    public ktpRow NewktpRow() => (ktpRow)NewRow();

    public void AddktpRow(ktpRow row) => Rows.Add(row);

    public ktpRow this[int index] => (ktpRow)Rows[index];

    /// <summary>
    /// Counts rows marked Deleted as well, until their changes are accepted.
    /// </summary>
    public int Count => Rows.Count;

    protected override Type GetRowType() => typeof(ktpRow);

    protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ktpRow(builder);
}
