using System;
using System.Data;

namespace TradData;

/// <summary>
/// Row of the typed table "VerwijderMid".
/// </summary>
public class VerwijderMidRow : DataRow
{
    protected internal VerwijderMidRow(DataRowBuilder builder) : base(builder)
    {
    }


    public int midid
    {
        get => (int)this["midid"];
        set => this["midid"] = value;
    }
}
