/*
 * Wraps one row of the elt table and exposes each column as a typed property. Each getter unboxes
 * the value from the DataRow indexer, and each setter stores it back. The string passed to the
 * indexer is the only link to eltDataTable's schema: a misspelled name compiles but throws
 * ArgumentException at run time, and a cast that differs from the column's DataType makes the
 * getter throw InvalidCastException. Writing through a setter raises the usual column change
 * events, and on a row that is already added and Unchanged it sets RowState to Modified.
 */
using System;
using System.Data;

namespace TradData;

/// <summary>
/// Row of the typed table "elt".
/// </summary>
public class eltRow : DataRow
{
    /// <summary>
    /// Protected internal, so rows are made inside this assembly or by subclasses;
    /// eltDataTable.NewRowFromBuilder calls it with the builder that NewRow supplies.
    /// </summary>
    protected internal eltRow(DataRowBuilder builder) : base(builder)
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
    /// The bto, nto, bgh and bgl groups each have decimal members ending in arb, mta, mte, oda and
    /// tot. Keep any new member's name and type in step with the matching eltDataTable column.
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
    /// Unlike the decimal groups, the bwc members are strings and are read with a string cast.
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

    public string cclcde
    {
        get => (string)this["cclcde"];
        set => this["cclcde"] = value;
    }

    /// <summary>
    /// docid, eltid, mstkid, oid and stt are int columns. While any of them is DBNull, for instance
    /// on a row fresh from NeweltRow, its getter throws InvalidCastException, so test IsNull first.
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

    public string eanartcde
    {
        get => (string)this["eanartcde"];
        set => this["eanartcde"] = value;
    }

    /// <summary>
    /// enhprs is decimal while the neighbouring enh is a string, so the two need different casts.
    /// </summary>
    public decimal enhprs
    {
        get => (decimal)this["enhprs"];
        set => this["enhprs"] = value;
    }

    public string enh
    {
        get => (string)this["enh"];
        set => this["enh"] = value;
    }

    public decimal hvh
    {
        get => (decimal)this["hvh"];
        set => this["hvh"] = value;
    }

    public int eltid
    {
        get => (int)this["eltid"];
        set => this["eltid"] = value;
    }

    public string fto
    {
        get => (string)this["fto"];
        set => this["fto"] = value;
    }

    /// <summary>
    /// String getters also throw on DBNull, because DBNull is not a string.
    /// </summary>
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

    public decimal btohvh
    {
        get => (decimal)this["btohvh"];
        set => this["btohvh"] = value;
    }

    public string oms
    {
        get => (string)this["oms"];
        set => this["oms"] = value;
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
    /// scenario has no default value, so a row added without setting it keeps DBNull there.
    /// </summary>
    public string scenario
    {
        get => (string)this["scenario"];
        set => this["scenario"] = value;
    }

    public decimal totuur
    {
        get => (decimal)this["totuur"];
        set => this["totuur"] = value;
    }

    /// <summary>
    /// Unboxed as System.Guid. Like the other value-type getters, it throws while the column is
    /// DBNull.
    /// </summary>
    public System.Guid mtnguid
    {
        get => (System.Guid)this["mtnguid"];
        set => this["mtnguid"] = value;
    }
}
