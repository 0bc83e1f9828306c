/*
 * Defines the schema of the elt table and creates, adds and indexes its eltRow rows. The
 * constructor fixes the column names and types that the eltRow getters rely on. NewRowFromBuilder
 * makes NewRow return eltRow instances, and a row from NeweltRow stays detached until AddeltRow
 * puts it in Rows.
 */
using System;
using System.Data;

namespace TradData;

/// <summary>
/// Typed table "elt" of the estimate data written to SQL Server in bulk (one row per item).
/// </summary>
public class eltDataTable : TypedTableBase<eltRow>
{
    /// <summary>
    /// Column names must match the strings eltRow indexes by, and each type must match its getter's
    /// cast. A duplicate name would throw DuplicateNameException here. No primary key or constraint
    /// is set, so repeated eltid values are accepted.
    /// </summary>
    public eltDataTable()
    {
        TableName = "elt";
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
        Columns.Add("cclcde", typeof(string));
        Columns.Add("docid", typeof(int));
        Columns.Add("dri", typeof(string));
        Columns.Add("eanartcde", typeof(string));
        Columns.Add("enhprs", typeof(decimal));
        Columns.Add("enh", typeof(string));
        Columns.Add("hvh", typeof(decimal));
        Columns.Add("eltid", typeof(int));
        Columns.Add("fto", typeof(string));
        Columns.Add("lngtxt", typeof(string));
        Columns.Add("loccde", typeof(string));
        Columns.Add("ondcde", typeof(string));
        Columns.Add("mpt", typeof(decimal));
        Columns.Add("mstkid", typeof(int));
        Columns.Add("ntoarb", typeof(decimal));
        Columns.Add("ntomta", typeof(decimal));
        Columns.Add("ntomte", typeof(decimal));
        Columns.Add("ntooda", typeof(decimal));
        Columns.Add("ntotot", typeof(decimal));
        Columns.Add("bgharb", typeof(decimal));
        Columns.Add("bghmta", typeof(decimal));
        Columns.Add("bghmte", typeof(decimal));
        Columns.Add("bghoda", typeof(decimal));
        Columns.Add("bghtot", typeof(decimal));
        Columns.Add("bglarb", typeof(decimal));
        Columns.Add("bglmta", typeof(decimal));
        Columns.Add("bglmte", typeof(decimal));
        Columns.Add("bgloda", typeof(decimal));
        Columns.Add("bgltot", typeof(decimal));
        Columns.Add("btohvh", typeof(decimal));
        Columns.Add("oms", typeof(string));
        Columns.Add("oid", typeof(int));
        Columns.Add("plncde", typeof(string));
        Columns.Add("prdfact", typeof(decimal));
        Columns.Add("pstaard", typeof(string));
        Columns.Add("stt", typeof(int));
        Columns.Add("scenario", typeof(string));
        Columns.Add("totuur", typeof(decimal));
        Columns.Add("mtnguid", typeof(System.Guid));
    }

    /// <summary>
    /// The new row starts with every column DBNull, so set each column before reading it through
    /// its typed property.
    /// </summary>
    public eltRow NeweltRow() => (eltRow)NewRow();

    /// <summary>
    /// Rows.Add throws ArgumentException if the row already belongs to this table or another one.
    /// </summary>
    public void AddeltRow(eltRow row) => Rows.Add(row);

    /// <summary>
    /// Rows keeps rows marked Deleted until their changes are accepted, so an index can yield a row
    /// whose getters throw, and Count includes such rows too.
    /// </summary>
    public eltRow this[int index] => (eltRow)Rows[index];

    public int Count => Rows.Count;

    protected override Type GetRowType() => typeof(eltRow);

    protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new eltRow(builder);
}
