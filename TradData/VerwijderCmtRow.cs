using System;
using System.Data;

namespace TradData;

/// <summary>
/// Row of the typed table "VerwijderCmt".
/// </summary>
public class VerwijderCmtRow : DataRow
{
    protected internal VerwijderCmtRow(DataRowBuilder builder) : base(builder)
    {
    }


    public int cmtid
    {
        get => (int)this["cmtid"];
        set => this["cmtid"] = value;
    }
}
