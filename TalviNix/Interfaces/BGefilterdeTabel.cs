/*
 * Every read or write first turns a row number into a source row through BronRij; a missing row
 * reads as empty (blank text, false, or zero or DateTime.MinValue with geenWaarde set) and refuses
 * writes. Column details come straight from the source. The table has no rows until Filter sizes
 * the filter, after which callers fill the array that GeefFilter returns in place, since it is the
 * live array this table reads.
 */
using System;

namespace TalviNix.Interfaces;

/// <summary>
/// A table that shows some rows of another table (the source): row i of this table is row
/// GeefFilter()[i] of the source (-1: an empty row). Columns, field values and changes go to the
/// source; with <see cref="EFilterMutatieMode.TOEN"/> the rows are only shown.
/// </summary>
public class BGefilterdeTabel : IFCTabel
{
    /// <summary>Whether the filtered rows may be changed.</summary>
    public enum EFilterMutatieMode
    {
        WIJZIGEN,
        TOEN
    }

    /// <summary>
    /// Empty at first, so AantalRijen is 0 until Filter runs; Filter replaces the array, so an
    /// array taken earlier from GeefFilter no longer drives this table.
    /// </summary>
    private int[] m_Filter = Array.Empty<int>();
    /// <summary>
    /// By default writes are allowed whenever the source allows them.
    /// </summary>
    private EFilterMutatieMode m_MutatieMode = EFilterMutatieMode.WIJZIGEN;

    public BGefilterdeTabel(IFCTabel bronTabel)
    {
        _BronTabel = bronTabel;
    }

    /// <summary>The table whose rows are shown.</summary>
    public IFCTabel _BronTabel { get; }

    /// <summary>Per row of this table the row of the source.</summary>
    public int[] GeefFilter() => m_Filter;

    /// <summary>Makes the filter hold <paramref name="aantalRijen"/> rows, all empty (-1).</summary>
    public void Filter(int aantalRijen)
    {
        // A negative count gives an empty filter instead of an exception from the array size;
        // Filter(-3) gives 0 rows, Filter(2) gives [-1, -1].
        m_Filter = new int[Math.Max(0, aantalRijen)];
        for (int i = 0; i < m_Filter.Length; i++)
        {
            m_Filter[i] = -1;
        }
    }

    public void ZetAlleenLezen(EFilterMutatieMode mode)
    {
        m_MutatieMode = mode;
    }

    /// <summary>The source row of a row, -1 when there is none.</summary>
    protected int BronRij(int rijNr)
    {
        if (rijNr < 0 || rijNr >= m_Filter.Length)
        {
            return -1;
        }
        int bronRij = m_Filter[rijNr];
        // An entry at or past the source's row count is treated as empty, so it never reaches the
        // source; with 5 source rows, entry 7 reads as -1. Other negative entries stay negative
        // and also count as empty in every caller.
        return bronRij < _BronTabel.AantalRijen() ? bronRij : -1;
    }

    #region IROTabel

    public virtual string TabelSoort() => _BronTabel.TabelSoort();

    public virtual string TabelNaam() => _BronTabel.TabelNaam();

    public virtual int AantalKolommen() => _BronTabel.AantalKolommen();

    public virtual string KolomNaam(int kolomNr) => _BronTabel.KolomNaam(kolomNr);

    public virtual int KolomIndex(string kolomNaam) => _BronTabel.KolomIndex(kolomNaam);

    public virtual SDatatype KolomDatatype(int kolomNr) => _BronTabel.KolomDatatype(kolomNr);

    public virtual bool KolomVergelijkbaar(int kolomNr) => _BronTabel.KolomVergelijkbaar(kolomNr);

    /// <summary>
    /// The count is the filter length, so empty (-1) rows count too, whatever the source holds.
    /// </summary>
    public virtual int AantalRijen() => m_Filter.Length;

    public virtual char[] RijSoorten() => _BronTabel.RijSoorten();

    public virtual char RijSoort(int rijNr)
    {
        int bronRij = BronRij(rijNr);
        return bronRij < 0 ? ' ' : _BronTabel.RijSoort(bronRij);
    }

    public virtual string RijSoortNaam(char rijSoort) => _BronTabel.RijSoortNaam(rijSoort);

    public virtual string VeldString(int kolomNr, int rijNr)
    {
        int bronRij = BronRij(rijNr);
        return bronRij < 0 ? string.Empty : _BronTabel.VeldString(kolomNr, bronRij);
    }

    public virtual bool VeldBoolean(int kolomNr, int rijNr)
    {
        int bronRij = BronRij(rijNr);
        return bronRij >= 0 && _BronTabel.VeldBoolean(kolomNr, bronRij);
    }

    public virtual int VeldInteger(int kolomNr, int rijNr, out bool geenWaarde)
    {
        int bronRij = BronRij(rijNr);
        if (bronRij < 0)
        {
            // geenWaarde lets the caller tell an empty row from a stored zero.
            geenWaarde = true;
            return 0;
        }
        return _BronTabel.VeldInteger(kolomNr, bronRij, out geenWaarde);
    }

    public virtual double VeldDouble(int kolomNr, int rijNr, out bool geenWaarde)
    {
        int bronRij = BronRij(rijNr);
        if (bronRij < 0)
        {
            geenWaarde = true;
            return 0.0;
        }
        return _BronTabel.VeldDouble(kolomNr, bronRij, out geenWaarde);
    }

    public virtual DateTime VeldDatum(int kolomNr, int rijNr, out bool geenWaarde)
    {
        int bronRij = BronRij(rijNr);
        if (bronRij < 0)
        {
            geenWaarde = true;
            return DateTime.MinValue;
        }
        return _BronTabel.VeldDatum(kolomNr, bronRij, out geenWaarde);
    }

    #endregion IROTabel

    #region IFCTabel

    /// <summary>
    /// TOEN makes the table read-only whatever the source says; otherwise it follows the source.
    /// </summary>
    public virtual bool AlleenLezen() => m_MutatieMode == EFilterMutatieMode.TOEN || _BronTabel.AlleenLezen();

    public virtual bool KolomWijzigbaar(int kolomNr) => !AlleenLezen() && _BronTabel.KolomWijzigbaar(kolomNr);

    public virtual bool IsGewijzigd() => _BronTabel.IsGewijzigd();

    /// <summary>Reports the rows of this table whose source row changed.</summary>
    public virtual void GewijzigdeRijen(GewijzigdeRijDlgte dlgte, ref int viewVersie)
    {
        // The array is taken once, so the callback keeps using the mapping in place when this call
        // began.
        int[] filter = m_Filter;
        _BronTabel.GewijzigdeRijen(bronRij =>
        {
            for (int i = 0; i < filter.Length; i++)
            {
                // A source row found at several positions is reported once per position: with
                // filter [4, -1, 4], a change to source row 4 reports rows 0 and 2.
                if (filter[i] == bronRij)
                {
                    dlgte(i);
                }
            }
        }, ref viewVersie);
    }

    /// <summary>The filter decides the rows; rows are added and removed in the source.</summary>
    public virtual bool RijToevoegen(int rijNr) => false;

    public virtual bool RijToevoegen(int rijNr, bool ervoor) => false;

    public virtual bool RijVerwijderen(int rijNr) => false;

    public virtual bool VeldString(int kolomNr, int rijNr, string waarde)
    {
        int bronRij = BronRij(rijNr);
        // The row and read-only checks come first, so an empty row or TOEN mode returns false
        // without calling the source.
        return bronRij >= 0 && !AlleenLezen() && _BronTabel.VeldString(kolomNr, bronRij, waarde);
    }

    public virtual bool VeldBoolean(int kolomNr, int rijNr, bool waarde)
    {
        int bronRij = BronRij(rijNr);
        return bronRij >= 0 && !AlleenLezen() && _BronTabel.VeldBoolean(kolomNr, bronRij, waarde);
    }

    public virtual bool VeldInteger(int kolomNr, int rijNr, int waarde)
    {
        int bronRij = BronRij(rijNr);
        return bronRij >= 0 && !AlleenLezen() && _BronTabel.VeldInteger(kolomNr, bronRij, waarde);
    }

    public virtual bool VeldDouble(int kolomNr, int rijNr, double waarde)
    {
        int bronRij = BronRij(rijNr);
        return bronRij >= 0 && !AlleenLezen() && _BronTabel.VeldDouble(kolomNr, bronRij, waarde);
    }

    public virtual bool VeldDatum(int kolomNr, int rijNr, DateTime waarde)
    {
        int bronRij = BronRij(rijNr);
        return bronRij >= 0 && !AlleenLezen() && _BronTabel.VeldDatum(kolomNr, bronRij, waarde);
    }

    #endregion IFCTabel
}
