/*
 * Builds one row per resource of an estimate, summing the quantity, hours and net amounts per cost
 * kind of the active cost items that use it, and serves those rows to a generic table view through
 * IFCTabel. Berekenen fills m_Rijen in the estimate's resource order. m_Volgorde is the shown
 * order: a copy of m_Rijen, or a sorted copy made by Sorteer. Every row number that comes in from
 * outside indexes m_Volgorde. m_Versie rises on each recalculation or sort, so GewijzigdeRijen can
 * tell a view to redraw. Edits go through the static helpers straight to the resource, and the row
 * sums stay as they are until Berekenen runs again.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using TalviNix.Interfaces;

namespace TalviNix.BL;

/// <summary>
/// The resources of an estimate with what its cost items use of them, as a table for the resource
/// grid and print (columns Tabel_Middelen): per resource the quantity, hours and amounts of all its
/// cost items together. The rows can be sorted on a column; GeefMiddelenGebruik gives the cost
/// items of a row.
/// </summary>
public class BMiddelen : IFCTabel
{
    /// <summary>
    /// Null only for the empty layout table; then Berekenen leaves no rows and AlleenLezen makes
    /// every setter return false.
    /// </summary>
    private readonly IBegroting? m_Begroting;
    /// <summary>
    /// Rows in the estimate's resource order, kept so that Sorteer(-1) can restore that order after
    /// a sort.
    /// </summary>
    private readonly List<Rij> m_Rijen = new();
    /// <summary>
    /// Replaced as a whole by Berekenen and Sorteer, never changed in place, so row numbers stay
    /// valid until the next of those calls.
    /// </summary>
    private List<Rij> m_Volgorde = new();
    /// <summary>
    /// Raised by each Berekenen and Sorteer and compared in GewijzigdeRijen with the number the
    /// view saw last.
    /// </summary>
    private int m_Versie = 1;

    private sealed class Rij
    {
        public Rij(BMiddel middel) => Middel = middel;

        public BMiddel Middel { get; }

        /// <summary>
        /// Holds inactive cost items too, so AantalKostenposten counts them while the sums below
        /// leave them out.
        /// </summary>
        public List<BMiddelGebruik> Gebruik { get; } = new();

        /// <summary>
        /// Sums over the active cost items only.
        /// </summary>
        public double Hoeveelheid, Uren;

        public BDblKst Bedragen { get; } = new();
    }

    /// <summary>The resources of the estimate with their use, calculated now.</summary>
    public BMiddelen(IBegroting begroting)
    {
        m_Begroting = begroting;
        Berekenen();
    }

    /// <summary>An empty table (no estimate), to design a layout with.</summary>
    public BMiddelen()
    {
    }

    public static BMiddelen VoorbeeldTabel() => new();

    /// <summary>Collects every resource with its cost items and their totals again.</summary>
    public void Berekenen()
    {
        m_Rijen.Clear();
        if (m_Begroting == null)
        {
            m_Volgorde = new List<Rij>();
            return;
        }
        // Maps each resource to its row so every cost item finds its row by lookup. If a resource
        // appears twice in the list, the later row replaces the earlier one here and gets all the
        // use, while the earlier row stays empty.
        var rijen = new Dictionary<BMiddel, Rij>();
        foreach (var m in m_Begroting._Mid._Lijst)
        {
            var rij = new Rij(m);
            rijen[m] = rij;
            m_Rijen.Add(rij);
        }
        foreach (var s in m_Begroting._Stu.Lijst)
        {
            // Skips lines that are not cost items, cost items without a resource, and resources
            // that have no row.
            if (s._Regel is not BKostenpost k || k._Middel == null || !rijen.TryGetValue(k._Middel, out var rij)) continue;
            rij.Gebruik.Add(new BMiddelGebruik(k._Middel, k, s));
            if (!k._Actief) continue;
            rij.Hoeveelheid += k.GeefDouble(BBegrotingsRegel.EGegeven.Hoeveelheid, out _);
            rij.Uren += k._Uur;
            // Walks the cost kinds from Arbeid to Totaal inclusive in enum order, adding the net
            // amount of each. For example, a cost item with net Arbeid 100 and Totaal 150 adds 100
            // and 150 to those two cells.
            for (EKst kst = EKst.Arbeid; kst <= EKst.Totaal; kst++)
                rij.Bedragen[kst] += k.GeefXtoKst(EXto.Netto, kst).Waarde;
        }
        // Resets the shown order to the estimate's order, so any earlier sort is dropped.
        m_Volgorde = new List<Rij>(m_Rijen);
        m_Versie++;
    }

    #region rows

    /// <summary>
    /// Null outside the rows, which makes the setters return false for such rows.
    /// </summary>
    public BMiddel? GeefMiddel(int rijNr) => rijNr >= 0 && rijNr < m_Volgorde.Count ? m_Volgorde[rijNr].Middel : null;

    /// <summary>The cost items of the resource at the row (an empty table outside the rows).</summary>
    public BMiddelenGebruik GeefMiddelenGebruik(int rijNr) =>
        rijNr >= 0 && rijNr < m_Volgorde.Count
            ? new BMiddelenGebruik(m_Volgorde[rijNr].Middel, m_Volgorde[rijNr].Gebruik)
            : new BMiddelenGebruik(null, Enumerable.Empty<BMiddelGebruik>());

    /// <summary>The row of the resource with the id, -1 when it is not in the table.</summary>
    public int GeefRijNummer(int middelId) => m_Volgorde.FindIndex(r => r.Middel._Id == middelId);

    /// <summary>Sorts the rows on a column (volgorde below 0: descending); kolom -1 restores the order of the estimate.</summary>
    public void Sorteer(int kolom, int volgorde)
    {
        if (kolom < 0)
        {
            m_Volgorde = new List<Rij>(m_Rijen);
            m_Versie++;
            return;
        }
        var k = (Tabel_Middelen)kolom;
        // Text columns are sorted by the current culture, ignoring case. Number columns are sorted
        // by GeefGetal, where cells without a value count as 0. OrderBy is stable, so equal keys
        // keep the estimate's order; in descending order Reverse also turns that tie order around.
        IOrderedEnumerable<Rij> gesorteerd = IsTekst(k)
            ? m_Rijen.OrderBy(r => GeefTekst(r.Middel, k, r), StringComparer.CurrentCultureIgnoreCase)
            : m_Rijen.OrderBy(r => GeefGetal(r.Middel, k, r, out _));
        m_Volgorde = (volgorde < 0 ? gesorteerd.Reverse() : gesorteerd).ToList();
        m_Versie++;
    }

    public void SorteerOpheffen() => Sorteer(-1, 1);

    #endregion

    #region table

    public string TabelSoort() => "mid";

    public string TabelNaam() => m_Begroting?._Naam ?? "Middelen";

    /// <summary>
    /// Column numbers are the Tabel_Middelen values from 0 up to AantalKostenposten.
    /// </summary>
    public int AantalKolommen() => (int)Tabel_Middelen.AantalKostenposten + 1;

    /// <summary>
    /// UurnormType counts as text for sorting but is reported as Double, because GeefGetal gives it
    /// as its enum number.
    /// </summary>
    public SDatatype KolomDatatype(int kolomNr) =>
        new(IsTekst((Tabel_Middelen)kolomNr) && kolomNr != (int)Tabel_Middelen.UurnormType ? EDatatype.Tekst : EDatatype.Double);

    public string KolomNaam(int kolomNr) => ((Tabel_Middelen)kolomNr).ToString();

    public int KolomIndex(string kolomNaam) => Enum.TryParse(kolomNaam, true, out Tabel_Middelen k) ? (int)k : -1;

    /// <summary>
    /// Only columns whose enum value is at most FactorOnderaanneming, the resource's own fields,
    /// can be compared and edited.
    /// </summary>
    public bool KolomVergelijkbaar(int kolomNr) => kolomNr <= (int)Tabel_Middelen.FactorOnderaanneming;

    public int AantalRijen() => m_Volgorde.Count;

    public char[] RijSoorten() => new[] { 'M' };

    public char RijSoort(int rijNr) => 'M';

    public string RijSoortNaam(char rijSoort) => "Middel";

    public string VeldString(int kolomNr, int rijNr) =>
        rijNr >= 0 && rijNr < m_Volgorde.Count ? GeefTekst(m_Volgorde[rijNr].Middel, (Tabel_Middelen)kolomNr, m_Volgorde[rijNr]) : string.Empty;

    public double VeldDouble(int kolomNr, int rijNr, out bool geenWaarde)
    {
        if (rijNr < 0 || rijNr >= m_Volgorde.Count)
        {
            geenWaarde = true;
            return 0.0;
        }
        return GeefGetal(m_Volgorde[rijNr].Middel, (Tabel_Middelen)kolomNr, m_Volgorde[rijNr], out geenWaarde);
    }

    /// <summary>
    /// Math.Round rounds halves to even: 2.5 gives 2 and 3.5 gives 4.
    /// </summary>
    public int VeldInteger(int kolomNr, int rijNr, out bool geenWaarde) => (int)Math.Round(VeldDouble(kolomNr, rijNr, out geenWaarde));

    public bool VeldBoolean(int kolomNr, int rijNr) => VeldDouble(kolomNr, rijNr, out _) != 0;

    public DateTime VeldDatum(int kolomNr, int rijNr, out bool geenWaarde)
    {
        // The table has no date columns, so every date is reported as having no value.
        geenWaarde = true;
        return DateTime.MinValue;
    }

    public bool AlleenLezen() => m_Begroting == null;

    public bool KolomWijzigbaar(int kolomNr) => !AlleenLezen() && kolomNr <= (int)Tabel_Middelen.FactorOnderaanneming;

    /// <summary>
    /// Writes to the resource at the shown row. The row's sums do not change until Berekenen runs
    /// again.
    /// </summary>
    public bool VeldString(int kolomNr, int rijNr, string waarde) => !AlleenLezen() && ZetTekst(GeefMiddel(rijNr), (Tabel_Middelen)kolomNr, waarde);

    public bool VeldDouble(int kolomNr, int rijNr, double waarde) => !AlleenLezen() && ZetGetal(GeefMiddel(rijNr), (Tabel_Middelen)kolomNr, waarde);

    public bool VeldInteger(int kolomNr, int rijNr, int waarde) => VeldDouble(kolomNr, rijNr, waarde);

    public bool VeldBoolean(int kolomNr, int rijNr, bool waarde) => VeldDouble(kolomNr, rijNr, waarde ? 1 : 0);

    public bool VeldDatum(int kolomNr, int rijNr, DateTime waarde) => false;

    /// <summary>
    /// The table counts as changed as soon as any resource's mutation status differs from
    /// Origineel.
    /// </summary>
    public bool IsGewijzigd() => m_Rijen.Any(r => r.Middel.GeefMutatieStatus(true) != TalviNix.BL.Brink.BewaarItemMutatieStatus.Origineel);

    /// <summary>Reports all rows when the table was calculated or sorted again since viewVersie.</summary>
    public void GewijzigdeRijen(GewijzigdeRijDlgte dlgte, ref int viewVersie)
    {
        // Example: the constructor's Berekenen sets the version to 2. A view holding 1 gets every
        // row reported and is set to 2, and a second call then reports nothing.
        if (viewVersie == m_Versie) return;
        for (int i = 0; i < m_Volgorde.Count; i++) dlgte(i);
        viewVersie = m_Versie;
    }

    /// <summary>The rows are the estimate's resources: they come and go with its cost items, not here.</summary>
    public bool RijToevoegen(int rijNr) => false;

    public bool RijToevoegen(int rijNr, bool ervoor) => false;

    public bool RijVerwijderen(int rijNr) => false;

    #endregion

    #region the columns of a resource (shared with BMiddelVzl)

    private static bool IsTekst(Tabel_Middelen k) => k is Tabel_Middelen.MiddelCode or Tabel_Middelen.Omschrijving or Tabel_Middelen.Eenheid
        or Tabel_Middelen.MiddelString2 or Tabel_Middelen.UurloonCode or Tabel_Middelen.UurnormType;

    /// <summary>
    /// rij is typed as object so that callers without a Rij can pass null; then only the resource's
    /// own columns have values.
    /// </summary>
    internal static string GeefTekst(BMiddel? m, Tabel_Middelen k, object? rij)
    {
        if (m == null) return string.Empty;
        switch (k)
        {
            case Tabel_Middelen.MiddelCode: return m._MidCde;
            case Tabel_Middelen.Omschrijving: return m._Oms;
            case Tabel_Middelen.Eenheid: return m._Enh;
            // The currency sign looked up from the currency id, or empty when no currency is
            // found.
            case Tabel_Middelen.MiddelString2: return TalviNix.BL.Brink.BValuta.GeefValuta(m._VltId, false)?._Teken ?? string.Empty;
            case Tabel_Middelen.UurloonCode: return m._UlnCde;
            case Tabel_Middelen.UurnormType: return m._Uurnrmtpe.ToString();
        }
        // Number columns are shown with at most two decimals in the current culture, for example
        // 3.5 becomes "3.5" and 4 becomes "4".
        double d = GeefGetal(m, k, rij, out bool geen);
        return geen ? string.Empty : d.ToString("0.##", CultureInfo.CurrentCulture);
    }

    internal static double GeefGetal(BMiddel? m, Tabel_Middelen k, object? rij, out bool geenWaarde)
    {
        geenWaarde = false;
        // Any object other than a Rij counts as no row, so the total columns then have no value.
        var r = rij as Rij;
        if (m == null)
        {
            geenWaarde = true;
            return 0.0;
        }
        switch (k)
        {
            case Tabel_Middelen.Uurnorm: return m._UurNrm;
            case Tabel_Middelen.PrijsMateriaal: return m._PrsMta;
            case Tabel_Middelen.PrijsMaterieel: return m._PrsMte;
            case Tabel_Middelen.PrijsOnderaanneming: return m._PrsOda;
            case Tabel_Middelen.FactorArbeid: return m._FacArb;
            case Tabel_Middelen.FactorMateriaal: return m._FacMta;
            case Tabel_Middelen.FactorMaterieel: return m._FacMte;
            case Tabel_Middelen.FactorOnderaanneming: return m._FacOda;
            case Tabel_Middelen.UurnormType: return (int)m._Uurnrmtpe;
        }
        // The columns below come from the row's sums and need a Rij.
        if (r == null)
        {
            geenWaarde = true;
            return 0.0;
        }
        switch (k)
        {
            case Tabel_Middelen.Hoeveelheid: return r.Hoeveelheid;
            case Tabel_Middelen.TotaalUren: return r.Uren;
            case Tabel_Middelen.TotaalArbeid: return r.Bedragen[EKst.Arbeid];
            case Tabel_Middelen.TotaalMateriaal: return r.Bedragen[EKst.Materiaal];
            case Tabel_Middelen.TotaalMaterieel: return r.Bedragen[EKst.Materieel];
            case Tabel_Middelen.TotaalOnderaanneming: return r.Bedragen[EKst.Onderaanneming];
            case Tabel_Middelen.Totaal: return r.Bedragen[EKst.Totaal];
            case Tabel_Middelen.AantalKostenposten: return r.Gebruik.Count;
        }
        // Columns not handled above report no value.
        geenWaarde = true;
        return 0.0;
    }

    internal static bool ZetTekst(BMiddel? m, Tabel_Middelen k, string waarde)
    {
        if (m == null) return false;
        // Null is turned into an empty string before it is stored.
        waarde ??= string.Empty;
        switch (k)
        {
            case Tabel_Middelen.MiddelCode: m._MidCde = waarde; break;
            case Tabel_Middelen.Omschrijving: m._Oms = waarde; break;
            case Tabel_Middelen.Eenheid: m._Enh = waarde; break;
            case Tabel_Middelen.UurloonCode: m._UlnCde = waarde; break;
            case Tabel_Middelen.MiddelString2:
                // The text is looked up as a currency. When none is found the call returns false
                // and the resource is left unchanged.
                var valuta = TalviNix.BL.Brink.BValuta.GeefValuta(waarde, true);
                if (valuta == null) return false;
                m._VltId = valuta._VltId;
                break;
            default:
                // Every other column is parsed as a number in the current culture and handed to
                // ZetGetal; text that does not parse returns false.
                if (!double.TryParse(waarde, NumberStyles.Any, CultureInfo.CurrentCulture, out double d)) return false;
                return ZetGetal(m, k, d);
        }
        // Marks the resource as changed, only after a value was actually set.
        m.Gewijzigd();
        return true;
    }

    internal static bool ZetGetal(BMiddel? m, Tabel_Middelen k, double waarde)
    {
        if (m == null) return false;
        switch (k)
        {
            case Tabel_Middelen.Uurnorm: m._UurNrm = waarde; break;
            case Tabel_Middelen.PrijsMateriaal: m._PrsMta = waarde; break;
            case Tabel_Middelen.PrijsMaterieel: m._PrsMte = waarde; break;
            case Tabel_Middelen.PrijsOnderaanneming: m._PrsOda = waarde; break;
            case Tabel_Middelen.FactorArbeid: m._FacArb = waarde; break;
            case Tabel_Middelen.FactorMateriaal: m._FacMta = waarde; break;
            case Tabel_Middelen.FactorMaterieel: m._FacMte = waarde; break;
            case Tabel_Middelen.FactorOnderaanneming: m._FacOda = waarde; break;
            // The cast truncates toward zero, so 2.7 becomes type 2.
            case Tabel_Middelen.UurnormType: m._Uurnrmtpe = (EUurnrmtpe)(int)waarde; break;
            // Total columns and text columns are not set here, so the call returns false for them.
            default: return false;
        }
        m.Gewijzigd();
        return true;
    }

    #endregion
}
