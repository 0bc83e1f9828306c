using System;
using System.Data;

namespace TradData;

/// <summary>
/// Typed table "VerwijderKtp" of the estimate data written to SQL Server in bulk (one row per item).
/// </summary>
public class VerwijderKtpDataTable : DataTable
{
    public VerwijderKtpDataTable() : base("VerwijderKtp")
    {
        Columns.Add("ktpid", typeof(int));
    }

    public VerwijderKtpRow NewVerwijderKtpRow() => (VerwijderKtpRow)NewRow();

    public void AddVerwijderKtpRow(VerwijderKtpRow row) => Rows.Add(row);

    public VerwijderKtpRow this[int index] => (VerwijderKtpRow)Rows[index];

    /// <summary>How every column is written to XML (the bulk procedures read the rows as attributes).</summary>
    public void ZetKolomMapping(MappingType mapping)
    {
        foreach (DataColumn c in Columns) c.ColumnMapping = mapping;
    }

    public int Count => Rows.Count;

    protected override Type GetRowType() => typeof(VerwijderKtpRow);

    protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new VerwijderKtpRow(builder);
}
