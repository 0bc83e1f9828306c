/*
 * Shows a project's estimates as a grid table, one row per estimate, in the order given. Names,
 * amounts and hours are read from the estimate. Only the four flag columns can be edited. Option
 * counter, price-inclusive and total building are written into the estimate. Quote lapsed is kept
 * in this table alone, by row number. Rows cannot be added or removed, and any accepted edit sets
 * the flag that IsGewijzigd reports.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace TalviNix.BL;

/// <summary>
/// The estimates of a project as a table for the project grid: one row per estimate with its name,
/// description, location, amounts and the project flags (option counter, price-inclusive, total
/// building, quote lapsed). The flags are written to the estimates; IsGewijzigd tells that one was.
/// </summary>
public class BProjectBegrotingTabel : TalviNix.Interfaces.IFCTabel
{
    /// <summary>
    /// Column numbers are these values; AantalKolommen counts on OfferteVervallen being the last.
    /// </summary>
    public enum EKolom
    {
        Naam = 0,
        Omschrijving = 1,
        Locatie = 2,
        NettoArbeid = 3,
        NettoMateriaal = 4,
        NettoMaterieel = 5,
        NettoOnderaanneming = 6,
        NettoTotaal = 7,
        Staart = 8,
        BrutoTotaal = 9,
        Uren = 10,

        /// <summary>Option counter (the estimate's frequency).</summary>
        Optieteller = 11,

        /// <summary>Price inclusive (the estimate's insert indication).</summary>
        PrijsInclusief = 12,

        /// <summary>The estimate is the project's total building estimate.</summary>
        TotaalBouw = 13,
        Valuta = 14,
        Type = 15,
        OfferteVervallen = 16
    }

    /// <summary>
    /// Only BBegroting instances are kept; other estimates and a null sequence leave them out, so
    /// row numbers count the kept ones.
    /// </summary>
    private readonly List<BBegroting> m_Begrotingen;
    /// <summary>
    /// Null leaves the location column empty.
    /// </summary>
    private readonly ProjectBegrotingLocatieDlgte? m_Locatie;
    /// <summary>
    /// Holds row numbers, not estimates, and is never written to an estimate; a new table starts
    /// with no lapsed quotes.
    /// </summary>
    private readonly HashSet<int> m_Vervallen = new();
    private bool m_Gewijzigd;

    public BProjectBegrotingTabel(IEnumerable<IBegroting> begrotingen, ProjectBegrotingLocatieDlgte? locatie)
    {
        m_Begrotingen = begrotingen?.OfType<BBegroting>().ToList() ?? new List<BBegroting>();
        m_Locatie = locatie;
    }

    public static BProjectBegrotingTabel VoorbeeldTabel() => new(Enumerable.Empty<IBegroting>(), null);

    public BBegroting? GeefBegroting(int rijNr) => rijNr >= 0 && rijNr < m_Begrotingen.Count ? m_Begrotingen[rijNr] : null;

    /// <summary>
    /// Returns a new list, so changing it leaves the table's rows alone.
    /// </summary>
    public IList<IBegroting> GeefProjectBegrotingen() => m_Begrotingen.Cast<IBegroting>().ToList();

    /// <summary>Where the estimate is kept (relative to the project folder when asked); null without a location callback.</summary>
    public string? GeefLocatie(BBegroting begroting, bool relatief) => m_Locatie?.Invoke(begroting, relatief);

    /// <summary>
    /// Sums the gross total of the estimates that pass the filter; none gives 0.
    /// </summary>
    public double GeefTotaal(Func<BBegroting, bool> filter) => m_Begrotingen.Where(filter).Sum(b => b._BgrBto.Waarde);

    public bool IsGewijzigd() => m_Gewijzigd;

    public void ZetOngewijzigd() => m_Gewijzigd = false;

    #region table

    public string TabelSoort() => "PRJ";

    public string TabelNaam() => "Projectbegrotingen";

    public int AantalKolommen() => (int)EKolom.OfferteVervallen + 1;

    public string KolomNaam(int kolomNr) => ((EKolom)kolomNr).ToString();

    public int KolomIndex(string kolomNaam) => Enum.TryParse(kolomNaam, true, out EKolom k) ? (int)k : -1;

    /// <summary>
    /// The default covers the netto columns, Staart and BrutoTotaal, all shown as currency.
    /// </summary>
    public TalviNix.Interfaces.SDatatype KolomDatatype(int kolomNr) => (EKolom)kolomNr switch
    {
        EKolom.Naam or EKolom.Omschrijving or EKolom.Locatie or EKolom.Valuta or EKolom.Type => new(TalviNix.Interfaces.EDatatype.Tekst),
        EKolom.Optieteller => new(TalviNix.Interfaces.EDatatype.Integer),
        EKolom.PrijsInclusief or EKolom.TotaalBouw or EKolom.OfferteVervallen => new(TalviNix.Interfaces.EDatatype.Boolean),
        EKolom.Uren => new(TalviNix.Interfaces.EDatatype.Double),
        _ => new(TalviNix.Interfaces.EDatatype.Double, 0, TalviNix.Interfaces.EDoubleType.Currency)
    };

    public bool KolomVergelijkbaar(int kolomNr) => false;

    public int AantalRijen() => m_Begrotingen.Count;

    public char[] RijSoorten() => new[] { 'B' };

    public char RijSoort(int rijNr) => 'B';

    public string RijSoortNaam(char rijSoort) => "Begroting";

    public string VeldString(int kolomNr, int rijNr)
    {
        var b = GeefBegroting(rijNr);
        if (b == null) return string.Empty;
        switch ((EKolom)kolomNr)
        {
            case EKolom.Naam: return b._Naam;
            case EKolom.Omschrijving: return b._Oms;
            // Asks the callback for the path relative to the project.
            case EKolom.Locatie: return GeefLocatie(b, true) ?? string.Empty;
            case EKolom.Valuta: return b._BasisValuta._Teken;
            case EKolom.Type: return b._Tpe.ToString();
        }
        double d = VeldDouble(kolomNr, rijNr, out bool geen);
        // Numbers show with at most two decimals in the current culture; a field without a value
        // gives "".
        return geen ? string.Empty : d.ToString("0.##", CultureInfo.CurrentCulture);
    }

    public double VeldDouble(int kolomNr, int rijNr, out bool geenWaarde)
    {
        var b = GeefBegroting(rijNr);
        geenWaarde = b == null;
        if (b == null) return 0.0;
        switch ((EKolom)kolomNr)
        {
            case EKolom.NettoArbeid: return b.GeefXtoKst(EXto.Netto, EKst.Arbeid).Waarde;
            case EKolom.NettoMateriaal: return b.GeefXtoKst(EXto.Netto, EKst.Materiaal).Waarde;
            case EKolom.NettoMaterieel: return b.GeefXtoKst(EXto.Netto, EKst.Materieel).Waarde;
            case EKolom.NettoOnderaanneming: return b.GeefXtoKst(EXto.Netto, EKst.Onderaanneming).Waarde;
            case EKolom.NettoTotaal: return b.GeefXtoKst(EXto.Netto, EKst.Totaal).Waarde;
            // Staart is read on the Netto side, like the other netto columns.
            case EKolom.Staart: return b.GeefXtoKst(EXto.Netto, EKst.Staart).Waarde;
            case EKolom.BrutoTotaal: return b._BgrBto.Waarde;
            case EKolom.Uren: return b._TotUur;
            case EKolom.Optieteller: return b._Frequentie;
            case EKolom.PrijsInclusief: return b._InvoegIndicatie;
            case EKolom.TotaalBouw: return b._TotaalIndicatie;
            // Shown as 1 or 0 from the table's own set, not from the estimate.
            case EKolom.OfferteVervallen: return m_Vervallen.Contains(rijNr) ? 1 : 0;
            default:
                // Text columns have no numeric value.
                geenWaarde = true;
                return 0.0;
        }
    }

    public int VeldInteger(int kolomNr, int rijNr, out bool geenWaarde) => (int)Math.Round(VeldDouble(kolomNr, rijNr, out geenWaarde));

    public bool VeldBoolean(int kolomNr, int rijNr) => VeldDouble(kolomNr, rijNr, out _) != 0;

    public DateTime VeldDatum(int kolomNr, int rijNr, out bool geenWaarde)
    {
        geenWaarde = true;
        return DateTime.MinValue;
    }

    public bool AlleenLezen() => false;

    public bool KolomWijzigbaar(int kolomNr) => (EKolom)kolomNr is EKolom.Optieteller or EKolom.PrijsInclusief or EKolom.TotaalBouw or EKolom.OfferteVervallen;

    /// <summary>
    /// Takes only numbers in the current culture: "1" sets a flag, while text such as "true" does
    /// not parse and is refused.
    /// </summary>
    public bool VeldString(int kolomNr, int rijNr, string waarde) =>
        double.TryParse(waarde, NumberStyles.Any, CultureInfo.CurrentCulture, out double d) && VeldDouble(kolomNr, rijNr, d);

    /// <summary>Changes a project flag of an estimate; total building can be one estimate only.</summary>
    public bool VeldDouble(int kolomNr, int rijNr, double waarde)
    {
        var b = GeefBegroting(rijNr);
        if (b == null || !KolomWijzigbaar(kolomNr)) return false;
        // Rounds half to even, so 0.4 and 0.5 count as off and 0.6 as on.
        int w = (int)Math.Round(waarde);
        switch ((EKolom)kolomNr)
        {
            case EKolom.Optieteller: b._Frequentie = w; break;
            // Stored as 0 or 1, so 5 gives 1.
            case EKolom.PrijsInclusief: b._InvoegIndicatie = w != 0 ? 1 : 0; break;
            case EKolom.TotaalBouw:
                // All estimates, this one included, are cleared before this one is set, so at most
                // one is the total building. Writing 0 clears only this one.
                if (w != 0) foreach (var ander in m_Begrotingen) ander._TotaalIndicatie = 0;
                b._TotaalIndicatie = w != 0 ? 1 : 0;
                break;
            case EKolom.OfferteVervallen:
                // Adding a row twice or removing an absent one changes nothing.
                if (w != 0) m_Vervallen.Add(rijNr);
                else m_Vervallen.Remove(rijNr);
                break;
        }
        // Set on every accepted write, even when the value stays the same.
        m_Gewijzigd = true;
        return true;
    }

    public bool VeldInteger(int kolomNr, int rijNr, int waarde) => VeldDouble(kolomNr, rijNr, waarde);

    public bool VeldBoolean(int kolomNr, int rijNr, bool waarde) => VeldDouble(kolomNr, rijNr, waarde ? 1 : 0);

    public bool VeldDatum(int kolomNr, int rijNr, DateTime waarde) => false;

    /// <summary>Every row counts as changed (the grid draws them all again).</summary>
    public void GewijzigdeRijen(TalviNix.Interfaces.GewijzigdeRijDlgte dlgte, ref int viewVersie)
    {
        // Reports rows from the last to the first; viewVersie is never read or changed.
        int rijNr = AantalRijen();
        while (--rijNr >= 0)
        {
            dlgte(rijNr);
        }
    }

    /// <summary>The estimates are the project's files: no rows are added or removed here.</summary>
    public bool RijToevoegen(int rijNr) => false;

    /// <summary>
    /// Refused, like the overload without ervoor.
    /// </summary>
    public bool RijToevoegen(int rijNr, bool ervoor) => false;

    /// <summary>
    /// Refused, so the row count always equals the number of estimates given.
    /// </summary>
    public bool RijVerwijderen(int rijNr) => false;

    #endregion
}
