using System;
using System.Data;

namespace TradData;

/// <summary>
/// Row of the typed table "VerwijderMst".
/// </summary>
public class VerwijderMstRow : DataRow
{
    protected internal VerwijderMstRow(DataRowBuilder builder) : base(builder)
    {
    }


    public int mstid
    {
        get => (int)this["mstid"];
        set => this["mstid"] = value;
    }
}
