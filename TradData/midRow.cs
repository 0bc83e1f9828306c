using System;
using System.Data;

namespace TradData;

/// <summary>
/// Row of the typed table "mid".
/// </summary>
public class midRow : DataRow
{
    protected internal midRow(DataRowBuilder builder) : base(builder)
    {
    }


    public int midid
    {
        get => (int)this["midid"];
        set => this["midid"] = value;
    }

    public int bgrvltid
    {
        get => (int)this["bgrvltid"];
        set => this["bgrvltid"] = value;
    }

    public int docid
    {
        get => (int)this["docid"];
        set => this["docid"] = value;
    }

    public string eanartcde
    {
        get => (string)this["eanartcde"];
        set => this["eanartcde"] = value;
    }

    public string enh
    {
        get => (string)this["enh"];
        set => this["enh"] = value;
    }

    public decimal enhprsmta
    {
        get => (decimal)this["enhprsmta"];
        set => this["enhprsmta"] = value;
    }

    public decimal enhprsmte
    {
        get => (decimal)this["enhprsmte"];
        set => this["enhprsmte"] = value;
    }

    public decimal enhprsoda
    {
        get => (decimal)this["enhprsoda"];
        set => this["enhprsoda"] = value;
    }

    public decimal facarb
    {
        get => (decimal)this["facarb"];
        set => this["facarb"] = value;
    }

    public decimal facmta
    {
        get => (decimal)this["facmta"];
        set => this["facmta"] = value;
    }

    public decimal facmte
    {
        get => (decimal)this["facmte"];
        set => this["facmte"] = value;
    }

    public decimal facoda
    {
        get => (decimal)this["facoda"];
        set => this["facoda"] = value;
    }

    public string fto
    {
        get => (string)this["fto"];
        set => this["fto"] = value;
    }

    public string midcde
    {
        get => (string)this["midcde"];
        set => this["midcde"] = value;
    }

    public string oms
    {
        get => (string)this["oms"];
        set => this["oms"] = value;
    }

    public string tijenh
    {
        get => (string)this["tijenh"];
        set => this["tijenh"] = value;
    }

    public string ulncde
    {
        get => (string)this["ulncde"];
        set => this["ulncde"] = value;
    }

    public decimal uurnrm
    {
        get => (decimal)this["uurnrm"];
        set => this["uurnrm"] = value;
    }

    public string wzgdtm
    {
        get => (string)this["wzgdtm"];
        set => this["wzgdtm"] = value;
    }

    public string levgtincde
    {
        get => (string)this["levgtincde"];
        set => this["levgtincde"] = value;
    }

    public string levnaam
    {
        get => (string)this["levnaam"];
        set => this["levnaam"] = value;
    }

    public string levartcode
    {
        get => (string)this["levartcode"];
        set => this["levartcode"] = value;
    }

    public string levartprdt
    {
        get => (string)this["levartprdt"];
        set => this["levartprdt"] = value;
    }

    public decimal levbrmatpr
    {
        get => (decimal)this["levbrmatpr"];
        set => this["levbrmatpr"] = value;
    }

    public decimal levkrtpct
    {
        get => (decimal)this["levkrtpct"];
        set => this["levkrtpct"] = value;
    }

    public decimal untnrmbb
    {
        get => (decimal)this["untnrmbb"];
        set => this["untnrmbb"] = value;
    }

    public decimal untnrmbl
    {
        get => (decimal)this["untnrmbl"];
        set => this["untnrmbl"] = value;
    }

    public decimal untnrmne
    {
        get => (decimal)this["untnrmne"];
        set => this["untnrmne"] = value;
    }

    public decimal untnrmnr
    {
        get => (decimal)this["untnrmnr"];
        set => this["untnrmnr"] = value;
    }

    public short uurnrmtpe
    {
        get => (short)this["uurnrmtpe"];
        set => this["uurnrmtpe"] = value;
    }

    public string unttaakcde
    {
        get => (string)this["unttaakcde"];
        set => this["unttaakcde"] = value;
    }

    public string krtgrpcde
    {
        get => (string)this["krtgrpcde"];
        set => this["krtgrpcde"] = value;
    }

    public decimal kltkrtpct
    {
        get => (decimal)this["kltkrtpct"];
        set => this["kltkrtpct"] = value;
    }

    public string ibcode
    {
        get => (string)this["ibcode"];
        set => this["ibcode"] = value;
    }

    public int bloksts
    {
        get => (int)this["bloksts"];
        set => this["bloksts"] = value;
    }

    public int beschsts
    {
        get => (int)this["beschsts"];
        set => this["beschsts"] = value;
    }
}
