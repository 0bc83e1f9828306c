using System;
using System.Data;

namespace TradData;

/// <summary>
/// Row of the typed table "VerwijderKtp".
/// </summary>
public class VerwijderKtpRow : DataRow
{
    protected internal VerwijderKtpRow(DataRowBuilder builder) : base(builder)
    {
    }


    public int ktpid
    {
        get => (int)this["ktpid"];
        set => this["ktpid"] = value;
    }
}
