using System;
using System.Globalization;

namespace TalviNix.BL.Brink;

/// <summary>
/// Rounding as IBAfronden describes it. Numbers are rounded as decimals, so values like 2.675
/// round the way they are written and not by their binary approximation.
/// </summary>
public class BAfronden : IBAfronden
{
    /// <summary>
    /// How to round. The numbers are the ones the calculator's rounding choice stores (BucAfronden):
    /// 0 none, 1 normal, 2 up, 3 down.
    /// </summary>
    public enum AfrondRegel
    {
        /// <summary>No rounding.</summary>
        Geen = 0,

        /// <summary>Halves away from zero.</summary>
        Gewoon = 1,

        /// <summary>Towards plus infinity.</summary>
        Boven = 2,

        /// <summary>Towards minus infinity.</summary>
        Beneden = 3,

        /// <summary>Halves towards plus infinity (2.5 gives 3, -2.5 gives -2).</summary>
        Positief = 4
    }

    private const int c_MaxDecimalen = 15;

    public double Getal(double waarde, int decimalen) => Getal(waarde, decimalen, AfrondRegel.Gewoon);

    public double Getal(double waarde, int decimalen, AfrondRegel regel)
    {
        if (regel == AfrondRegel.Geen || double.IsNaN(waarde) || double.IsInfinity(waarde)) return waarde;
        decimalen = Math.Max(0, Math.Min(c_MaxDecimalen, decimalen));
        if (Math.Abs(waarde) > 1e15) return waarde;

        decimal d = (decimal)waarde;
        decimal factor = 1m;
        for (int i = 0; i < decimalen; i++) factor *= 10m;
        decimal resultaat = regel switch
        {
            AfrondRegel.Boven => Math.Ceiling(d * factor) / factor,
            AfrondRegel.Beneden => Math.Floor(d * factor) / factor,
            AfrondRegel.Positief => Math.Floor(d * factor + 0.5m) / factor,
            _ => Math.Round(d, decimalen, MidpointRounding.AwayFromZero)
        };
        return (double)resultaat;
    }

    public double Bedrag(double waarde, int decimalen) => Getal(waarde, decimalen, AfrondRegel.Gewoon);

    public string GetalAlsTekst(double waarde, int decimalen)
    {
        decimalen = Math.Max(0, Math.Min(c_MaxDecimalen, decimalen));
        return Getal(waarde, decimalen).ToString("N" + decimalen, CultureInfo.CurrentCulture);
    }
}
