/*
 * Gives typed access to one row of a table named cmt, with each property reading or writing the
 * column of the same name through the DataRow indexer.
 */
using System;
using System.Data;

namespace TradData;

/// <summary>
/// Row of the typed table "cmt".
/// </summary>
public class cmtRow : DataRow
{
    protected internal cmtRow(DataRowBuilder builder) : base(builder)
    {
    }


    /// <summary>
    /// Unboxing needs a stored int, so while the column holds DBNull this getter throws
    /// InvalidCastException; check IsNull first.
    /// </summary>
    public int docid
    {
        get => (int)this["docid"];
        set => this["docid"] = value;
    }

    public int cmtid
    {
        get => (int)this["cmtid"];
        set => this["cmtid"] = value;
    }

    public string loccde
    {
        get => (string)this["loccde"];
        set => this["loccde"] = value;
    }

    public string plncde
    {
        get => (string)this["plncde"];
        set => this["plncde"] = value;
    }

    public int stt
    {
        get => (int)this["stt"];
        set => this["stt"] = value;
    }

    public string txt
    {
        get => (string)this["txt"];
        set => this["txt"] = value;
    }
}
