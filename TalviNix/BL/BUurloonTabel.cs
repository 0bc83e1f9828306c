/*
 * Presents a list of hourly wages as a fixed table with five columns and a single row kind. The
 * rows are taken from the given wage list once, in the constructor, and every cell accessor reads
 * them by row index. VeldString returns the two text columns directly and formats every other
 * column through VeldDouble. VeldInteger and VeldBoolean also go through VeldDouble, so an
 * out-of-range row or a text column yields zero with no value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace TalviNix.BL;

/// <summary>
/// The hourly wages of an estimate as a read-only table for the print: per wage (B-wage) its code,
/// description, wage, the hours of the estimate at that wage and their amount; with the totals.
/// </summary>
public class BUurloonTabel
{
    public enum EKolom
    {
        Code = 0,
        Omschrijving = 1,
        Uurloon = 2,
        Uren = 3,
        Bedrag = 4
    }

    private readonly List<BUurloonB> m_Uurlonen;

    public BUurloonTabel(BUurloonBVzl uurlonen)
    {
        // Keeps only the BUurloonB items in the list; a null list gives an empty table, not an
        // exception.
        m_Uurlonen = uurlonen?._Vzl.OfType<BUurloonB>().ToList() ?? new List<BUurloonB>();
    }

    public double _TotaalUren => m_Uurlonen.Sum(u => u._TotUur);

    /// <summary>
    /// Each row adds hours times wage, the same as its Bedrag cell; for example, 10 hours at 45.50
    /// adds 455.00.
    /// </summary>
    public double _TotaalBedrag => m_Uurlonen.Sum(u => u._TotUur * u._Bdr.Waarde);

    public string TabelSoort() => "ULN";

    public string TabelNaam() => "Uurlonen";

    /// <summary>
    /// Relies on Bedrag being the last column: 4 + 1 gives 5, so a new column must go after it.
    /// </summary>
    public int AantalKolommen() => (int)EKolom.Bedrag + 1;

    public string KolomNaam(int kolomNr) => ((EKolom)kolomNr).ToString();

    /// <summary>
    /// Matching ignores case; a name that is no column returns -1.
    /// </summary>
    public int KolomIndex(string kolomNaam) => Enum.TryParse(kolomNaam, true, out EKolom k) ? (int)k : -1;

    public bool KolomVergelijkbaar(int kolomNr) => false;

    public int AantalRijen() => m_Uurlonen.Count;

    public char[] RijSoorten() => new[] { 'U' };

    public char RijSoort(int rijNr) => 'U';

    public string RijSoortNaam(char rijSoort) => "Uurloon";

    public string VeldString(int kolomNr, int rijNr)
    {
        if (rijNr < 0 || rijNr >= m_Uurlonen.Count) return string.Empty;
        var u = m_Uurlonen[rijNr];
        // Every column other than the two text columns is formatted with two decimals in the
        // current culture, including unknown column numbers, which show 0.00.
        return (EKolom)kolomNr switch
        {
            EKolom.Code => u._UlnCde,
            EKolom.Omschrijving => u._Oms,
            _ => VeldDouble(kolomNr, rijNr, out _).ToString("0.00", CultureInfo.CurrentCulture)
        };
    }

    public double VeldDouble(int kolomNr, int rijNr, out bool geenWaarde)
    {
        // Out-of-range rows give 0 with geenWaarde set, so callers can tell a missing value from a
        // real zero.
        geenWaarde = rijNr < 0 || rijNr >= m_Uurlonen.Count;
        if (geenWaarde) return 0.0;
        var u = m_Uurlonen[rijNr];
        switch ((EKolom)kolomNr)
        {
            case EKolom.Uurloon: return u._Bdr.Waarde;
            case EKolom.Uren: return u._TotUur;
            case EKolom.Bedrag: return u._TotUur * u._Bdr.Waarde;
            default:
                geenWaarde = true;
                return 0.0;
        }
    }

    /// <summary>
    /// Math.Round rounds half to even here, so 2.5 hours gives 2 and 3.5 gives 4.
    /// </summary>
    public int VeldInteger(int kolomNr, int rijNr, out bool geenWaarde) => (int)Math.Round(VeldDouble(kolomNr, rijNr, out geenWaarde));

    public bool VeldBoolean(int kolomNr, int rijNr) => VeldDouble(kolomNr, rijNr, out _) != 0;

    public DateTime VeldDatum(int kolomNr, int rijNr, out bool geenWaarde)
    {
        geenWaarde = true;
        return DateTime.MinValue;
    }
}
