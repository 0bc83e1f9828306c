using System;
using System.Data;

namespace TradData;

/// <summary>
/// Typed table "VerwijderMid" of the estimate data written to SQL Server in bulk (one row per item).
/// </summary>
public class VerwijderMidDataTable : TypedTableBase<VerwijderMidRow>
{
    public VerwijderMidDataTable()
    {
        TableName = "VerwijderMid";
        Columns.Add("midid", typeof(int));
    }

    public VerwijderMidRow NewVerwijderMidRow() => (VerwijderMidRow)NewRow();

    public void AddVerwijderMidRow(VerwijderMidRow row) => Rows.Add(row);

    public VerwijderMidRow this[int index] => (VerwijderMidRow)Rows[index];

    public int Count => Rows.Count;

    protected override Type GetRowType() => typeof(VerwijderMidRow);

    protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new VerwijderMidRow(builder);
}
