/*
 * Shows the discount groups of a budget's resources as a two-column table for the generic table
 * interfaces; a row number is the index into the sorted group list. Edits change only a group's
 * percentage, and only through VeldDouble and the setters that pass through it. Nothing reaches
 * the resources until Verwerken runs, and it recalculates the budget only when some resource
 * changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Interfaces;

namespace TalviNix.UI.Begroting;

/// <summary>
/// De kortingsgroepen van de middelen van een begroting als tabel: per groep de code en het
/// kortingspercentage, dat gewijzigd kan worden. <see cref="Verwerken"/> zet de gewijzigde
/// percentages op de middelen.
/// </summary>
public class BKortingGroepTabel : IFCTabel, IROTabel
{
    // Kolommen.
    private const int c_Code = 0;
    private const int c_Percentage = 1;

    private readonly IBegroting m_Begroting;
    private readonly List<BKortingGroep> m_Groepen;

    public BKortingGroepTabel(IBegroting begroting, BKortingGroep.EKortingPercentage soort)
    {
        m_Begroting = begroting;
        // Resources with an empty or missing group code belong to no group.
        IEnumerable<BMiddel> middelen = begroting._Mid._Lijst.Where(m => !string.IsNullOrEmpty(m._Krtgrpcde));
        if (soort == BKortingGroep.EKortingPercentage.KlantMateriaal)
        {
            // For customer material, only resources with a non-zero _PrsMta count, so groups made
            // up only of such zero prices are left out.
            middelen = middelen.Where(m => m._PrsMta != 0.0);
        }
        // Codes are trimmed and compared ignoring case, so "A1 " and "a1" form one group whose
        // code is the first one met, here A1.
        m_Groepen = middelen
            .GroupBy(m => m._Krtgrpcde.Trim(), StringComparer.OrdinalIgnoreCase)
            .OrderBy(g => g.Key, StringComparer.OrdinalIgnoreCase)
            .Select(g => new BKortingGroep(g.Key, soort, g))
            .ToList();
    }

    public IList<BKortingGroep> _Groepen => m_Groepen;

    /// <summary>
    /// Zet de gewijzigde percentages op de middelen van hun groep en rekent de begroting opnieuw;
    /// geeft het aantal gewijzigde middelen.
    /// </summary>
    public long Verwerken(BContext context)
    {
        long aantal = 0;
        foreach (BKortingGroep groep in m_Groepen.Where(g => g._Gewijzigd))
        {
            aantal += groep.Verwerken();
        }
        // The full recalculation runs only when at least one resource actually changed.
        if (aantal > 0)
        {
            m_Begroting.Rekenen(ERekendiepte.Alles);
        }
        return aantal;
    }

    /// <summary>
    /// An out-of-range row gives null, which every getter treats as no value and every setter as a
    /// refusal.
    /// </summary>
    private BKortingGroep? Groep(int rijNr) => rijNr >= 0 && rijNr < m_Groepen.Count ? m_Groepen[rijNr] : null;

    #region IROTabel

    public string TabelSoort() => string.Empty;

    public string TabelNaam() => string.Empty;

    public int AantalKolommen() => 2;

    public string KolomNaam(int kolomNr) => kolomNr switch
    {
        c_Code => ProjectResources.TRKortingsgroepcode,
        c_Percentage => ProjectResources.TRKortingpercentage,
        _ => string.Empty
    };

    /// <summary>
    /// This matches the localized header text, scanning from the last column down, and returns -1
    /// when nothing matches.
    /// </summary>
    public int KolomIndex(string kolomNaam)
    {
        int kolomNr = AantalKolommen();
        while (--kolomNr >= 0)
        {
            if (KolomNaam(kolomNr) == kolomNaam) return kolomNr;
        }
        return -1;
    }

    public SDatatype KolomDatatype(int kolomNr) => kolomNr switch
    {
        c_Code => new SDatatype(EDatatype.Tekst, 10),
        c_Percentage => new SDatatype(EDatatype.Double),
        _ => new SDatatype(EDatatype.Onbekend)
    };

    public bool KolomVergelijkbaar(int kolomNr) => false;

    public int AantalRijen() => m_Groepen.Count;

    public char[] RijSoorten() => new[] { 'n' };

    public char RijSoort(int rijNr) => 'n';

    public string RijSoortNaam(char rijSoort) => string.Empty;

    public string VeldString(int kolomNr, int rijNr)
    {
        BKortingGroep? groep = Groep(rijNr);
        if (groep == null)
        {
            return string.Empty;
        }
        // The percentage is shown with two decimals in the current culture.
        return kolomNr == c_Code ? groep._Code : kolomNr == c_Percentage ? groep._Percentage.ToString("N2") : string.Empty;
    }

    public bool VeldBoolean(int kolomNr, int rijNr) => false;

    /// <summary>
    /// This uses Math.Round's default to-even rounding, so 12.5 gives 12 and 13.5 gives 14.
    /// </summary>
    public int VeldInteger(int kolomNr, int rijNr, out bool geenWaarde) => (int)Math.Round(VeldDouble(kolomNr, rijNr, out geenWaarde));

    public double VeldDouble(int kolomNr, int rijNr, out bool geenWaarde)
    {
        BKortingGroep? groep = Groep(rijNr);
        // The code column and invalid rows report no value and return 0.
        geenWaarde = groep == null || kolomNr != c_Percentage;
        return geenWaarde ? 0.0 : groep!._Percentage;
    }

    public DateTime VeldDatum(int kolomNr, int rijNr, out bool geenWaarde)
    {
        geenWaarde = true;
        return DateTime.MinValue;
    }

    #endregion IROTabel

    #region IFCTabel

    public bool AlleenLezen() => false;

    public bool KolomWijzigbaar(int kolomNr) => kolomNr == c_Percentage;

    public bool IsGewijzigd() => m_Groepen.Any(g => g._Gewijzigd);

    /// <summary>
    /// The delegate is called for each changed row from the last to the first; viewVersie is left
    /// as it is.
    /// </summary>
    public void GewijzigdeRijen(GewijzigdeRijDlgte dlgte, ref int viewVersie)
    {
        for (int rijNr = m_Groepen.Count - 1; rijNr >= 0; rijNr--)
        {
            if (m_Groepen[rijNr]._Gewijzigd)
            {
                dlgte(rijNr);
            }
        }
    }

    public bool RijToevoegen(int rijNr) => false;

    public bool RijToevoegen(int rijNr, bool ervoor) => false;

    public bool RijVerwijderen(int rijNr) => false;

    /// <summary>
    /// Text is parsed in the current culture; text that does not parse changes nothing and returns
    /// false.
    /// </summary>
    public bool VeldString(int kolomNr, int rijNr, string waarde) =>
        double.TryParse(waarde, out double getal) && VeldDouble(kolomNr, rijNr, getal);

    public bool VeldBoolean(int kolomNr, int rijNr, bool waarde) => false;

    public bool VeldInteger(int kolomNr, int rijNr, int waarde) => VeldDouble(kolomNr, rijNr, waarde);

    /// <summary>
    /// Een percentage ligt tussen 0 en 100.
    /// </summary>
    public bool VeldDouble(int kolomNr, int rijNr, double waarde)
    {
        BKortingGroep? groep = Groep(rijNr);
        // A call returns false, with nothing changed, for an invalid row, the code column, a value
        // such as 101 outside 0 to 100, or a value equal to the current one.
        if (groep == null || kolomNr != c_Percentage || waarde < 0.0 || waarde > 100.0 || groep._Percentage == waarde)
        {
            return false;
        }
        groep._Percentage = waarde;
        return true;
    }

    public bool VeldDatum(int kolomNr, int rijNr, DateTime waarde) => false;

    #endregion IFCTabel
}
