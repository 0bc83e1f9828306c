using System;
using System.Data;

namespace TradData;

/// <summary>
/// Row of the typed table "ulc".
/// </summary>
public class ulcRow : DataRow
{
    protected internal ulcRow(DataRowBuilder builder) : base(builder)
    {
    }


    public int docid
    {
        get => (int)this["docid"];
        set => this["docid"] = value;
    }

    public int eltid
    {
        get => (int)this["eltid"];
        set => this["eltid"] = value;
    }

    public string ulncde
    {
        get => (string)this["ulncde"];
        set => this["ulncde"] = value;
    }

    public decimal totuur
    {
        get => (decimal)this["totuur"];
        set => this["totuur"] = value;
    }
}
