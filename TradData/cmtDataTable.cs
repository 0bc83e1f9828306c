using System;
using System.Data;

namespace TradData;

/// <summary>
/// Typed table "cmt" of the estimate data written to SQL Server in bulk (one row per item).
/// </summary>
public class cmtDataTable : TypedTableBase<cmtRow>
{
    public cmtDataTable()
    {
        TableName = "cmt";
        Columns.Add("docid", typeof(int));
        Columns.Add("cmtid", typeof(int));
        Columns.Add("loccde", typeof(string));
        Columns.Add("plncde", typeof(string));
        Columns.Add("stt", typeof(int));
        Columns.Add("txt", typeof(string));
    }

    public cmtRow NewcmtRow() => (cmtRow)NewRow();

    public void AddcmtRow(cmtRow row) => Rows.Add(row);

    public cmtRow this[int index] => (cmtRow)Rows[index];

    public int Count => Rows.Count;

    protected override Type GetRowType() => typeof(cmtRow);

    protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new cmtRow(builder);
}
