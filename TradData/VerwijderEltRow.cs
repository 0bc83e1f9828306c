using System;
using System.Data;

namespace TradData;

/// <summary>
/// Row of the typed table "VerwijderElt".
/// </summary>
public class VerwijderEltRow : DataRow
{
    protected internal VerwijderEltRow(DataRowBuilder builder) : base(builder)
    {
    }


    public int eltid
    {
        get => (int)this["eltid"];
        set => this["eltid"] = value;
    }
}
