using System;
using System.Data;

namespace TradData;

/// <summary>
/// Row of the typed table "stu".
/// </summary>
public class stuRow : DataRow
{
    protected internal stuRow(DataRowBuilder builder) : base(builder)
    {
    }


    public int prtid
    {
        get => (int)this["prtid"];
        set => this["prtid"] = value;
    }

    public int rglid
    {
        get => (int)this["rglid"];
        set => this["rglid"] = value;
    }

    public int rglnr
    {
        get => (int)this["rglnr"];
        set => this["rglnr"] = value;
    }

    public int docid
    {
        get => (int)this["docid"];
        set => this["docid"] = value;
    }

    public string tpe
    {
        get => (string)this["tpe"];
        set => this["tpe"] = value;
    }
}
