/*
 * Wraps one row of the ktp table with typed properties that cast the DataRow indexer value on read
 * and store through the indexer on write. Each indexer string must equal a ktpDataTable column
 * name, and each cast must match that column's DataType. Otherwise the access throws at run time
 * rather than failing at compile time.
 */
using System;
using System.Data;

namespace TradData;

/// <summary>
/// Row of the typed table "ktp".
/// </summary>
public class ktpRow : DataRow
{
    /// <summary>
    /// Reached through ktpDataTable.NewRowFromBuilder when NewRow or NewktpRow runs; the builder
    /// binds the row to that table's columns.
    /// </summary>
    protected internal ktpRow(DataRowBuilder builder) : base(builder)
    {
    }


    public string altcde
    {
        get => (string)this["altcde"];
        set => this["altcde"] = value;
    }

    public string bstcde
    {
        get => (string)this["bstcde"];
        set => this["bstcde"] = value;
    }

    /// <summary>
    /// The bto and nto groups each carry decimal members for arb, mta, mte, oda and tot.
    /// </summary>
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

    /// <summary>
    /// Both the bwc members here and the btw members further down are strings read with string
    /// casts. The two sets are separate columns with separate names.
    /// </summary>
    public string bwcarb
    {
        get => (string)this["bwcarb"];
        set => this["bwcarb"] = value;
    }

    public string bwcmta
    {
        get => (string)this["bwcmta"];
        set => this["bwcmta"] = value;
    }

    public string bwcmte
    {
        get => (string)this["bwcmte"];
        set => this["bwcmte"] = value;
    }

    public string bwcoda
    {
        get => (string)this["bwcoda"];
        set => this["bwcoda"] = value;
    }

    /// <summary>
    /// docid, ktpid, midid, mstkid, oid and stt are ints, and unboxing DBNull throws
    /// InvalidCastException. On a freshly created row, set them or check them with IsNull before
    /// reading them.
    /// </summary>
    public int docid
    {
        get => (int)this["docid"];
        set => this["docid"] = value;
    }

    public string dri
    {
        get => (string)this["dri"];
        set => this["dri"] = value;
    }

    public decimal enhprs
    {
        get => (decimal)this["enhprs"];
        set => this["enhprs"] = value;
    }

    public decimal fachvh
    {
        get => (decimal)this["fachvh"];
        set => this["fachvh"] = value;
    }

    public decimal hvh
    {
        get => (decimal)this["hvh"];
        set => this["hvh"] = value;
    }

    public int ktpid
    {
        get => (int)this["ktpid"];
        set => this["ktpid"] = value;
    }

    public string lngtxt
    {
        get => (string)this["lngtxt"];
        set => this["lngtxt"] = value;
    }

    public string loccde
    {
        get => (string)this["loccde"];
        set => this["loccde"] = value;
    }

    public string ondcde
    {
        get => (string)this["ondcde"];
        set => this["ondcde"] = value;
    }

    /// <summary>
    /// offertenaam exists on ktp but not on elt, so code that copies values between the two row
    /// types must skip it.
    /// </summary>
    public string offertenaam
    {
        get => (string)this["offertenaam"];
        set => this["offertenaam"] = value;
    }

    public string btwarb
    {
        get => (string)this["btwarb"];
        set => this["btwarb"] = value;
    }

    public string btwmta
    {
        get => (string)this["btwmta"];
        set => this["btwmta"] = value;
    }

    public string btwmte
    {
        get => (string)this["btwmte"];
        set => this["btwmte"] = value;
    }

    public string btwoda
    {
        get => (string)this["btwoda"];
        set => this["btwoda"] = value;
    }

    public int midid
    {
        get => (int)this["midid"];
        set => this["midid"] = value;
    }

    public decimal mpt
    {
        get => (decimal)this["mpt"];
        set => this["mpt"] = value;
    }

    public int mstkid
    {
        get => (int)this["mstkid"];
        set => this["mstkid"] = value;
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

    public int oid
    {
        get => (int)this["oid"];
        set => this["oid"] = value;
    }

    public string plncde
    {
        get => (string)this["plncde"];
        set => this["plncde"] = value;
    }

    public decimal prdfact
    {
        get => (decimal)this["prdfact"];
        set => this["prdfact"] = value;
    }

    public string pstaard
    {
        get => (string)this["pstaard"];
        set => this["pstaard"] = value;
    }

    public int stt
    {
        get => (int)this["stt"];
        set => this["stt"] = value;
    }

    /// <summary>
    /// tij and uur are decimal, so reading either while it is still DBNull throws, just as the int
    /// getters do.
    /// </summary>
    public decimal tij
    {
        get => (decimal)this["tij"];
        set => this["tij"] = value;
    }

    public decimal uur
    {
        get => (decimal)this["uur"];
        set => this["uur"] = value;
    }

    /// <summary>
    /// vzpid is a string despite its id suffix, so it is cast to string rather than int.
    /// </summary>
    public string vzpid
    {
        get => (string)this["vzpid"];
        set => this["vzpid"] = value;
    }

    public string scenario
    {
        get => (string)this["scenario"];
        set => this["scenario"] = value;
    }

    /// <summary>
    /// Unboxed as System.Guid, so this getter throws while the column is DBNull.
    /// </summary>
    public System.Guid mtnguid
    {
        get => (System.Guid)this["mtnguid"];
        set => this["mtnguid"] = value;
    }
}
