using System;
using System.Data;

namespace TradData;

/// <summary>
/// Typed table "stu" of the estimate data written to SQL Server in bulk (one row per item).
/// </summary>
public class stuDataTable : TypedTableBase<stuRow>
{
    public stuDataTable()
    {
        TableName = "stu";
        Columns.Add("prtid", typeof(int));
        Columns.Add("rglid", typeof(int));
        Columns.Add("rglnr", typeof(int));
        Columns.Add("docid", typeof(int));
        Columns.Add("tpe", typeof(string));
    }

    public stuRow NewstuRow() => (stuRow)NewRow();

    public void AddstuRow(stuRow row) => Rows.Add(row);

    public stuRow this[int index] => (stuRow)Rows[index];

    public int Count => Rows.Count;

    protected override Type GetRowType() => typeof(stuRow);

    protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new stuRow(builder);
}
