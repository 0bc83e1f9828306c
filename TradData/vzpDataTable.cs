using System;
using System.Data;

namespace TradData;

/// <summary>
/// Typed table "vzp" of the estimate data written to SQL Server in bulk (one row per item).
/// </summary>
public class vzpDataTable : TypedTableBase<vzpRow>
{
    public vzpDataTable()
    {
        TableName = "vzp";
        Columns.Add("docid", typeof(int));
        Columns.Add("eltid", typeof(int));
        Columns.Add("vzpid", typeof(string));
        Columns.Add("ntobto", typeof(string));
        Columns.Add("totuur", typeof(decimal));
        Columns.Add("ntoarb", typeof(decimal));
        Columns.Add("ntomta", typeof(decimal));
        Columns.Add("ntomte", typeof(decimal));
        Columns.Add("ntooda", typeof(decimal));
        Columns.Add("ntotot", typeof(decimal));
        Columns.Add("btoarb", typeof(decimal));
        Columns.Add("btomta", typeof(decimal));
        Columns.Add("btomte", typeof(decimal));
        Columns.Add("btooda", typeof(decimal));
        Columns.Add("btotot", typeof(decimal));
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
    }

    public vzpRow NewvzpRow() => (vzpRow)NewRow();

    public void AddvzpRow(vzpRow row) => Rows.Add(row);

    public vzpRow this[int index] => (vzpRow)Rows[index];

    public int Count => Rows.Count;

    protected override Type GetRowType() => typeof(vzpRow);

    protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new vzpRow(builder);
}
