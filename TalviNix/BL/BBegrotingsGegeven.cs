using System;
using System.Globalization;

namespace TalviNix.BL;

/// <summary>
/// A named datum of an estimate (general data such as references and totals): name, type,
/// description and value as text, with its line number and measurement-sheet link.
/// </summary>
public class BBegrotingsGegeven
{
    public BBegrotingsGegeven(string nme, EGgvTpe tpe, string? oms, string? wde, int rglnr, int mstkid)
    {
        _Nme = nme ?? string.Empty;
        _Tpe = tpe;
        _Oms = oms ?? string.Empty;
        _Wde = wde ?? string.Empty;
        _Rglnr = rglnr;
        _Mstkid = mstkid;
    }

    public string _Nme { get; set; }

    public EGgvTpe _Tpe { get; set; }

    public string _Oms { get; set; }

    public string _Wde { get; set; }

    public int _Rglnr { get; set; }

    public int _Mstkid { get; set; }

    /// <summary>The value read as an amount (0 when it is not a number).</summary>
    public double GeefBedragWaarde() =>
        double.TryParse(_Wde, NumberStyles.Any, CultureInfo.InvariantCulture, out double d) ? d
        : double.TryParse(_Wde, NumberStyles.Any, CultureInfo.CurrentCulture, out d) ? d : 0.0;

    /// <summary>The type as stored (three characters).</summary>
    public static string GegevenstypeAlsString(EGgvTpe tpe) => tpe switch
    {
        EGgvTpe.Getal => "NUM",
        EGgvTpe.Datum => "DAT",
        EGgvTpe.Bedrag => "BED",
        EGgvTpe.Langtekst => "LTX",
        EGgvTpe.Guid => "GUI",
        _ => "STR"
    };

    public static EGgvTpe MaakEGgvTpe(string? tekst)
    {
        foreach (EGgvTpe t in Enum.GetValues(typeof(EGgvTpe)))
            if (string.Equals(GegevenstypeAlsString(t), tekst?.Trim(), StringComparison.OrdinalIgnoreCase))
                return t;
        return EGgvTpe.Tekst;
    }
}
