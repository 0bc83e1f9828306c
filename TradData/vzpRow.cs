using System;
using System.Data;

namespace TradData;

/// <summary>
/// Row of the typed table "vzp".
/// </summary>
public class vzpRow : DataRow
{
    protected internal vzpRow(DataRowBuilder builder) : base(builder)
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

    public string vzpid
    {
        get => (string)this["vzpid"];
        set => this["vzpid"] = value;
    }

    public string ntobto
    {
        get => (string)this["ntobto"];
        set => this["ntobto"] = value;
    }

    public decimal totuur
    {
        get => (decimal)this["totuur"];
        set => this["totuur"] = value;
    }

    public decimal ntoarb
    {
        get => (decimal)this["ntoarb"];
        set => this["ntoarb"] = value;
    }

    public decimal ntomta
    {
        get => (decimal)this["ntomta"];
        set => this["ntomta"] = value;
    }

    public decimal ntomte
    {
        get => (decimal)this["ntomte"];
        set => this["ntomte"] = value;
    }

    public decimal ntooda
    {
        get => (decimal)this["ntooda"];
        set => this["ntooda"] = value;
    }

    public decimal ntotot
    {
        get => (decimal)this["ntotot"];
        set => this["ntotot"] = value;
    }

    public decimal btoarb
    {
        get => (decimal)this["btoarb"];
        set => this["btoarb"] = value;
    }

    public decimal btomta
    {
        get => (decimal)this["btomta"];
        set => this["btomta"] = value;
    }

    public decimal btomte
    {
        get => (decimal)this["btomte"];
        set => this["btomte"] = value;
    }

    public decimal btooda
    {
        get => (decimal)this["btooda"];
        set => this["btooda"] = value;
    }

    public decimal btotot
    {
        get => (decimal)this["btotot"];
        set => this["btotot"] = value;
    }

    public decimal bgharb
    {
        get => (decimal)this["bgharb"];
        set => this["bgharb"] = value;
    }

    public decimal bghmta
    {
        get => (decimal)this["bghmta"];
        set => this["bghmta"] = value;
    }

    public decimal bghmte
    {
        get => (decimal)this["bghmte"];
        set => this["bghmte"] = value;
    }

    public decimal bghoda
    {
        get => (decimal)this["bghoda"];
        set => this["bghoda"] = value;
    }

    public decimal bghtot
    {
        get => (decimal)this["bghtot"];
        set => this["bghtot"] = value;
    }

    public decimal bglarb
    {
        get => (decimal)this["bglarb"];
        set => this["bglarb"] = value;
    }

    public decimal bglmta
    {
        get => (decimal)this["bglmta"];
        set => this["bglmta"] = value;
    }

    public decimal bglmte
    {
        get => (decimal)this["bglmte"];
        set => this["bglmte"] = value;
    }

    public decimal bgloda
    {
        get => (decimal)this["bgloda"];
        set => this["bgloda"] = value;
    }

    public decimal bgltot
    {
        get => (decimal)this["bgltot"];
        set => this["bgltot"] = value;
    }
}
