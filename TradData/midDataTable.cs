/*
 * Defines the columns of the mid table and the typed helpers that create, add and index midRow
 * rows. NewmidRow returns a detached row made by NewRowFromBuilder, AddmidRow then places it in
 * Rows, and the indexer and Count read back from that collection.
 */
using System;
using System.Data;

namespace TradData;

/// <summary>
/// Typed table "mid" of the estimate data written to SQL Server in bulk (one row per item).
/// </summary>
public class midDataTable : TypedTableBase<midRow>
{
    /// <summary>
    /// The column set differs from elt and ktp: it has no bto or nto groups, and midid comes first.
    /// No primary key is set, so duplicate midid values are accepted and Rows.Find cannot be used.
    /// </summary>
    public midDataTable()
    {
        TableName = "mid";
        Columns.Add("midid", typeof(int));
        Columns.Add("bgrvltid", typeof(int));
        Columns.Add("docid", typeof(int));
        Columns.Add("eanartcde", typeof(string));
        Columns.Add("enh", typeof(string));
        Columns.Add("enhprsmta", typeof(decimal));
        Columns.Add("enhprsmte", typeof(decimal));
        Columns.Add("enhprsoda", typeof(decimal));
        Columns.Add("facarb", typeof(decimal));
        Columns.Add("facmta", typeof(decimal));
        Columns.Add("facmte", typeof(decimal));
        Columns.Add("facoda", typeof(decimal));
        Columns.Add("fto", typeof(string));
        Columns.Add("midcde", typeof(string));
        Columns.Add("oms", typeof(string));
        Columns.Add("tijenh", typeof(string));
        Columns.Add("ulncde", typeof(string));
        Columns.Add("uurnrm", typeof(decimal));
        Columns.Add("wzgdtm", typeof(string));
        Columns.Add("levgtincde", typeof(string));
        Columns.Add("levnaam", typeof(string));
        Columns.Add("levartcode", typeof(string));
        Columns.Add("levartprdt", typeof(string));
        Columns.Add("levbrmatpr", typeof(decimal));
        Columns.Add("levkrtpct", typeof(decimal));
        Columns.Add("untnrmbb", typeof(decimal));
        Columns.Add("untnrmbl", typeof(decimal));
        Columns.Add("untnrmne", typeof(decimal));
        Columns.Add("untnrmnr", typeof(decimal));
        // This is the only Int16 column in the three tables, so a typed getter for it must unbox
        // to short; unboxing to int would throw.
        Columns.Add("uurnrmtpe", typeof(short));
        Columns.Add("unttaakcde", typeof(string));
        Columns.Add("krtgrpcde", typeof(string));
        Columns.Add("kltkrtpct", typeof(decimal));
        Columns.Add("ibcode", typeof(string));
        Columns.Add("bloksts", typeof(int));
        Columns.Add("beschsts", typeof(int));
    }

    public midRow NewmidRow() => (midRow)NewRow();

    public void AddmidRow(midRow row) => Rows.Add(row);

    public midRow this[int index] => (midRow)Rows[index];

    public int Count => Rows.Count;

    protected override Type GetRowType() => typeof(midRow);

    protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new midRow(builder);
}
