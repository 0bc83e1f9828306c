using System;
using System.Data;

namespace TradData;

/// <summary>
/// Typed table "VerwijderKtp" of the estimate data written to SQL Server in bulk (one row per item).
/// </summary>
public class VerwijderKtpDataTable : TypedTableBase<VerwijderKtpRow>
{
    public VerwijderKtpDataTable()
    {
        TableName = "VerwijderKtp";
        Columns.Add("ktpid", typeof(int));
    }

    public VerwijderKtpRow NewVerwijderKtpRow() => (VerwijderKtpRow)NewRow();

    public void AddVerwijderKtpRow(VerwijderKtpRow row) => Rows.Add(row);

    public VerwijderKtpRow this[int index] => (VerwijderKtpRow)Rows[index];

    public int Count => Rows.Count;

    protected override Type GetRowType() => typeof(VerwijderKtpRow);

    protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new VerwijderKtpRow(builder);
}
