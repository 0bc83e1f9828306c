using System;
using System.Data;

namespace TradData;

/// <summary>
/// Typed table "VerwijderElt" of the estimate data written to SQL Server in bulk (one row per item).
/// </summary>
public class VerwijderEltDataTable : TypedTableBase<VerwijderEltRow>
{
    public VerwijderEltDataTable()
    {
        TableName = "VerwijderElt";
        Columns.Add("eltid", typeof(int));
    }

    public VerwijderEltRow NewVerwijderEltRow() => (VerwijderEltRow)NewRow();

    public void AddVerwijderEltRow(VerwijderEltRow row) => Rows.Add(row);

    public VerwijderEltRow this[int index] => (VerwijderEltRow)Rows[index];

    public int Count => Rows.Count;

    protected override Type GetRowType() => typeof(VerwijderEltRow);

    protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new VerwijderEltRow(builder);
}
