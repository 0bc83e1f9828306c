using System;
using System.Data;

namespace TradData;

/// <summary>
/// Typed table "VerwijderMst" of the estimate data written to SQL Server in bulk (one row per item).
/// </summary>
public class VerwijderMstDataTable : TypedTableBase<VerwijderMstRow>
{
    public VerwijderMstDataTable()
    {
        TableName = "VerwijderMst";
        Columns.Add("mstid", typeof(int));
    }

    public VerwijderMstRow NewVerwijderMstRow() => (VerwijderMstRow)NewRow();

    public void AddVerwijderMstRow(VerwijderMstRow row) => Rows.Add(row);

    public VerwijderMstRow this[int index] => (VerwijderMstRow)Rows[index];

    public int Count => Rows.Count;

    protected override Type GetRowType() => typeof(VerwijderMstRow);

    protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new VerwijderMstRow(builder);
}
