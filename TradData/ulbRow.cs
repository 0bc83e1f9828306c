using System;
using System.Data;

namespace TradData;

/// <summary>
/// Row of the typed table "ulb".
/// </summary>
public class ulbRow : DataRow
{
    protected internal ulbRow(DataRowBuilder builder) : base(builder)
    {
    }


    public int docid
    {
        get => (int)this["docid"];
        set => this["docid"] = value;
    }

    public string ulncde
    {
        get => (string)this["ulncde"];
        set => this["ulncde"] = value;
    }

    public string oms
    {
        get => (string)this["oms"];
        set => this["oms"] = value;
    }

    public decimal bdr
    {
        get => (decimal)this["bdr"];
        set => this["bdr"] = value;
    }

    public decimal totuur
    {
        get => (decimal)this["totuur"];
        set => this["totuur"] = value;
    }
}
