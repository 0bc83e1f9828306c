/*
 * Holds a fixed list of the cost-item uses of one resource as a read-only table;
 * BMiddelen.GeefMiddelenGebruik hands it out per row. Row numbers index that list, and each cell
 * is read from the row's cost item through the estimate-line data. A row outside the list gives an
 * empty string, no value, or DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TalviNix.Interfaces;

namespace TalviNix.BL;

/// <summary>
/// The cost items that use one resource, as a read-only table: one row per cost item, the columns
/// are the data of an estimate line (BBegrotingsRegel.EGegeven).
/// </summary>
public class BMiddelenGebruik : IROTabel
{
    private readonly List<BMiddelGebruik> m_Gebruik;

    public BMiddelenGebruik(BMiddel? middel, IEnumerable<BMiddelGebruik> gebruik)
    {
        _Middel = middel;
        // The list is copied here, so the rows stay fixed even if the given sequence changes
        // later.
        m_Gebruik = gebruik.ToList();
    }

    public BMiddel? _Middel { get; }

    public IReadOnlyList<BMiddelGebruik> _Lijst => m_Gebruik;

    public BKostenpost? GeefKostenpost(int rijNr) => rijNr >= 0 && rijNr < m_Gebruik.Count ? m_Gebruik[rijNr]._Kostenpost : null;

    public IBegrotingsRegel? GeefBegrotingsRegel(int rijNr) => GeefKostenpost(rijNr);

    public string TabelSoort() => "bgr";

    public string TabelNaam() => _Middel?._MidCde ?? string.Empty;

    /// <summary>
    /// The column count is the highest EGegeven value plus one, so gaps in the enum still get
    /// column numbers; for example, values 0, 1 and 5 give 6 columns.
    /// </summary>
    public int AantalKolommen() => Enum.GetValues(typeof(BBegrotingsRegel.EGegeven)).Cast<int>().Max() + 1;

    public SDatatype KolomDatatype(int kolomNr) => BBegrotingsRegel.GeefDatatype(kolomNr);

    public string KolomNaam(int kolomNr) => BBegrotingsRegel.GeefKolomNaam(kolomNr);

    public int KolomIndex(string kolomNaam)
    {
        // Searches the columns in order, comparing names without regard to case, and returns the
        // first match or -1 if there is none.
        for (int i = 0; i < AantalKolommen(); i++)
            if (string.Equals(KolomNaam(i), kolomNaam, StringComparison.OrdinalIgnoreCase)) return i;
        return -1;
    }

    public bool KolomVergelijkbaar(int kolomNr) => false;

    public int AantalRijen() => m_Gebruik.Count;

    public char[] RijSoorten() => new[] { 'K' };

    public char RijSoort(int rijNr) => 'K';

    public string RijSoortNaam(char rijSoort) => "Kostenpost";

    public string VeldString(int kolomNr, int rijNr) =>
        GeefKostenpost(rijNr)?.GeefString((BBegrotingsRegel.EGegeven)kolomNr, false) ?? string.Empty;

    public double VeldDouble(int kolomNr, int rijNr, out bool geenWaarde)
    {
        var k = GeefKostenpost(rijNr);
        if (k == null)
        {
            geenWaarde = true;
            return 0.0;
        }
        return k.GeefDouble((BBegrotingsRegel.EGegeven)kolomNr, out geenWaarde);
    }

    /// <summary>
    /// Math.Round rounds halves to even, so 2.5 gives 2.
    /// </summary>
    public int VeldInteger(int kolomNr, int rijNr, out bool geenWaarde) => (int)Math.Round(VeldDouble(kolomNr, rijNr, out geenWaarde));

    public bool VeldBoolean(int kolomNr, int rijNr) => VeldDouble(kolomNr, rijNr, out _) != 0;

    public DateTime VeldDatum(int kolomNr, int rijNr, out bool geenWaarde)
    {
        var k = GeefKostenpost(rijNr);
        if (k == null)
        {
            geenWaarde = true;
            return DateTime.MinValue;
        }
        return k.GeefDatum((BBegrotingsRegel.EGegeven)kolomNr, out geenWaarde);
    }
}
