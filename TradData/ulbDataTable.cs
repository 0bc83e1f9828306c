using System;
using System.Data;

namespace TradData;

/// <summary>
/// Typed table "ulb" of the estimate data written to SQL Server in bulk (one row per item).
/// </summary>
public class ulbDataTable : TypedTableBase<ulbRow>
{
    public ulbDataTable()
    {
        TableName = "ulb";
        Columns.Add("docid", typeof(int));
        Columns.Add("ulncde", typeof(string));
        Columns.Add("oms", typeof(string));
        Columns.Add("bdr", typeof(decimal));
        Columns.Add("totuur", typeof(decimal));
    }

    public ulbRow NewulbRow() => (ulbRow)NewRow();

    public void AddulbRow(ulbRow row) => Rows.Add(row);

    public ulbRow this[int index] => (ulbRow)Rows[index];

    public int Count => Rows.Count;

    protected override Type GetRowType() => typeof(ulbRow);

    protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ulbRow(builder);
}
