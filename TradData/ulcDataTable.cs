using System;
using System.Data;

namespace TradData;

/// <summary>
/// Typed table "ulc" of the estimate data written to SQL Server in bulk (one row per item).
/// </summary>
public class ulcDataTable : TypedTableBase<ulcRow>
{
    public ulcDataTable()
    {
        TableName = "ulc";
        Columns.Add("docid", typeof(int));
        Columns.Add("eltid", typeof(int));
        Columns.Add("ulncde", typeof(string));
        Columns.Add("totuur", typeof(decimal));
    }

    public ulcRow NewulcRow() => (ulcRow)NewRow();

    public void AddulcRow(ulcRow row) => Rows.Add(row);

    public ulcRow this[int index] => (ulcRow)Rows[index];

    public int Count => Rows.Count;

    protected override Type GetRowType() => typeof(ulcRow);

    protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ulcRow(builder);
}
