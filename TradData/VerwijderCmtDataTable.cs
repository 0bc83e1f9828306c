using System;
using System.Data;

namespace TradData;

/// <summary>
/// Typed table "VerwijderCmt" of the estimate data written to SQL Server in bulk (one row per item).
/// </summary>
public class VerwijderCmtDataTable : TypedTableBase<VerwijderCmtRow>
{
    public VerwijderCmtDataTable()
    {
        TableName = "VerwijderCmt";
        Columns.Add("cmtid", typeof(int));
    }

    public VerwijderCmtRow NewVerwijderCmtRow() => (VerwijderCmtRow)NewRow();

    public void AddVerwijderCmtRow(VerwijderCmtRow row) => Rows.Add(row);

    public VerwijderCmtRow this[int index] => (VerwijderCmtRow)Rows[index];

    public int Count => Rows.Count;

    protected override Type GetRowType() => typeof(VerwijderCmtRow);

    protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new VerwijderCmtRow(builder);
}
