/*
 * Shows a dBase/FoxPro table held by a BrinkTabelFoxPro as a grid table, with fields as columns,
 * records as rows and a single row kind. Reads convert stored values to the type the grid asks
 * for. Cell writes go through Zet, and row inserts and deletes go through MarkeerVanaf; both raise
 * a version counter and stamp the affected rows with it. GewijzigdeRijen uses these stamps to tell
 * a view which rows changed since the version it last saw. OpslaanAls writes the table to a
 * database, and OpslaanIn copies its rows into another grid table by matching column headers to
 * field names.
 */
using System.Globalization;
using System.IO;
using TalviNix.BL.Brink;
using TalviNix.Interfaces;

namespace TalviNix.Data.FoxPro;

/// <summary>
/// Een vrije dBase/FoxPro-tabel als tabel achter een grid: de velden zijn de kolommen, de records
/// de rijen. Wijzigingen blijven in het geheugen tot de tabel wordt opgeslagen.
/// </summary>
public class VrijeTabelFoxPro : IFCTabel
{
    public const string c_TabelSoort = "vtb";
    private const char c_RijSoort = 'r';

    private readonly BrinkTabelFoxPro m_BrinkTabel;
    private readonly string m_Naam;
    /// <summary>
    /// Maps a row index to the version in which that row last changed; rows that never changed are
    /// absent.
    /// </summary>
    private readonly Dictionary<int, int> m_GewijzigdInVersie = new();
    /// <summary>
    /// Raised once per cell write and once per row insert or delete; never reset, not even by
    /// Sluiten.
    /// </summary>
    private int m_Versie;

    public VrijeTabelFoxPro(BrinkTabelFoxPro brinkTabel, string naam)
    {
        m_BrinkTabel = brinkTabel;
        m_Naam = naam;
        // Starts with the read-only state of the underlying table, but can be changed separately
        // afterwards.
        _AlleenLezen = brinkTabel._AlleenLezen;
    }

    public bool _AlleenLezen { get; set; }

    private DbfTabel _Tabel => m_BrinkTabel._Tabel;

    #region IROTabel

    public string TabelSoort() => c_TabelSoort;

    public string TabelNaam() => m_Naam;

    public int AantalKolommen() => _Tabel.Velden.Count;

    public string KolomNaam(int kolomNr) => _Tabel.Velden[kolomNr].Naam;

    public int KolomIndex(string kolomNaam) => _Tabel.VeldIndex(kolomNaam);

    public SDatatype KolomDatatype(int kolomNr)
    {
        DbfVeld veld = _Tabel.Velden[kolomNr];
        // Numeric fields without decimals become integers. Any other type letter, such as a
        // numeric field with decimals, becomes a double, and only text and numeric columns carry a
        // length.
        return veld.Type switch
        {
            'C' => new SDatatype(EDatatype.Tekst, veld.Lengte),
            'M' => new SDatatype(EDatatype.Memo),
            'L' => new SDatatype(EDatatype.Boolean),
            'D' or 'T' => new SDatatype(EDatatype.Datum),
            'I' => new SDatatype(EDatatype.Integer),
            'N' when veld.Decimalen == 0 => new SDatatype(EDatatype.Integer, veld.Lengte),
            _ => new SDatatype(EDatatype.Double, veld.Lengte)
        };
    }

    public bool KolomVergelijkbaar(int kolomNr) => true;

    public int AantalRijen() => _Tabel.AantalRecords;

    public char[] RijSoorten() => new[] { c_RijSoort };

    public char RijSoort(int rijNr) => c_RijSoort;

    public string RijSoortNaam(char rijSoort) => m_Naam;

    public string VeldString(int kolomNr, int rijNr)
    {
        object? waarde = _Tabel[rijNr, kolomNr];
        // Dates are shown as a short date and numbers in the user's culture; an empty field gives
        // empty text.
        return waarde switch
        {
            null => string.Empty,
            DateTime datum => datum.ToString("d", CultureInfo.CurrentCulture),
            IFormattable getal => getal.ToString(null, CultureInfo.CurrentCulture),
            _ => waarde.ToString() ?? string.Empty
        };
    }

    /// <summary>
    /// Only a stored true gives true; null or any non-boolean value gives false.
    /// </summary>
    public bool VeldBoolean(int kolomNr, int rijNr) => _Tabel[rijNr, kolomNr] is true;

    public int VeldInteger(int kolomNr, int rijNr, out bool geenWaarde)
    {
        object? waarde = _Tabel[rijNr, kolomNr];
        // A null value or a non-numeric field reports no value and returns 0 without attempting a
        // conversion.
        geenWaarde = waarde == null || !_Tabel.Velden[kolomNr].IsNumeriek;
        return geenWaarde ? 0 : Convert.ToInt32(waarde, CultureInfo.InvariantCulture);
    }

    public double VeldDouble(int kolomNr, int rijNr, out bool geenWaarde)
    {
        object? waarde = _Tabel[rijNr, kolomNr];
        geenWaarde = waarde == null || !_Tabel.Velden[kolomNr].IsNumeriek;
        return geenWaarde ? 0d : Convert.ToDouble(waarde, CultureInfo.InvariantCulture);
    }

    public DateTime VeldDatum(int kolomNr, int rijNr, out bool geenWaarde)
    {
        object? waarde = _Tabel[rijNr, kolomNr];
        // Anything other than a stored date, null included, reports no value and gives
        // DateTime.MinValue.
        geenWaarde = waarde is not DateTime;
        return waarde is DateTime datum ? datum : DateTime.MinValue;
    }

    #endregion

    #region IFCTabel

    public bool AlleenLezen() => _AlleenLezen;

    public bool KolomWijzigbaar(int kolomNr) => !_AlleenLezen;

    public bool IsGewijzigd() => _Tabel.IsGewijzigd;

    public void GewijzigdeRijen(GewijzigdeRijDlgte dlgte, ref int viewVersie)
    {
        // Rows stamped later than the view's version are reported in ascending order, and then the
        // view moves to the current version. Example: with viewVersie 3 and stamps {0:2, 5:4,
        // 2:5}, dlgte is called for 2 and then 5.
        int vanaf = viewVersie;
        // The list is built before any callback runs, so a callback that writes a cell does not
        // disturb the enumeration of the dictionary.
        foreach (int rij in m_GewijzigdInVersie.Where(r => r.Value > vanaf).Select(r => r.Key).OrderBy(r => r).ToList())
        {
            dlgte(rij);
        }

        viewVersie = m_Versie;
    }

    public bool RijToevoegen(int rijNr) => RijToevoegen(rijNr, true);

    /// <summary>Voegt een lege rij in vóór (ervoor) of na rijNr; een rij voorbij het einde komt achteraan.</summary>
    public bool RijToevoegen(int rijNr, bool ervoor)
    {
        if (_AlleenLezen)
        {
            return false;
        }

        // Clamped to 0..AantalRecords: with 3 records, rijNr 1 after gives 2, rijNr 10 gives 3
        // (the end) and rijNr -5 before gives 0.
        int positie = Math.Max(0, Math.Min(ervoor ? rijNr : rijNr + 1, _Tabel.AantalRecords));
        _Tabel.RecordInvoegen(positie);
        // Inserting shifts every later row down, so all rows from the insert position on get the
        // new version.
        MarkeerVanaf(positie);
        return true;
    }

    public bool RijVerwijderen(int rijNr)
    {
        // Out-of-range rows are refused here, whereas insertion clamps them.
        if (_AlleenLezen || rijNr < 0 || rijNr >= _Tabel.AantalRecords)
        {
            return false;
        }

        _Tabel.RecordVerwijderen(rijNr);
        MarkeerVanaf(rijNr);
        return true;
    }

    /// <summary>Een tekst past in een tekst- of memoveld; een getal of datum als tekst wordt omgezet als dat kan.</summary>
    public bool VeldString(int kolomNr, int rijNr, string waarde)
    {
        DbfVeld veld = _Tabel.Velden[kolomNr];
        switch (veld.Type)
        {
            case 'C':
            case 'M':
                // Text and memo fields take the text as it is; other field types, dates excepted,
                // refuse text.
                return Zet(kolomNr, rijNr, waarde);
            case 'D':
            case 'T':
                // Dates are parsed in the user's culture; text that does not parse leaves the
                // field unchanged and returns false.
                return DateTime.TryParse(waarde, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime datum) && Zet(kolomNr, rijNr, datum);
            default:
                return false;
        }
    }

    public bool VeldBoolean(int kolomNr, int rijNr, bool waarde) =>
        _Tabel.Velden[kolomNr].Type == 'L' && Zet(kolomNr, rijNr, waarde);

    public bool VeldInteger(int kolomNr, int rijNr, int waarde)
    {
        DbfVeld veld = _Tabel.Velden[kolomNr];
        // The stored type follows the field: int for 'I', double for 'B' and decimal for the other
        // numeric types.
        return veld.IsNumeriek && Zet(kolomNr, rijNr, veld.Type switch
        {
            'I' => waarde,
            'B' => (double)waarde,
            _ => (object)(decimal)waarde
        });
    }

    public bool VeldDouble(int kolomNr, int rijNr, double waarde)
    {
        DbfVeld veld = _Tabel.Velden[kolomNr];
        // Integer fields refuse doubles, and NaN and infinities are refused because casting them
        // to decimal below would throw.
        if (!veld.IsNumeriek || veld.Type == 'I' || double.IsNaN(waarde) || double.IsInfinity(waarde))
        {
            return false;
        }

        return Zet(kolomNr, rijNr, veld.Type == 'B' ? waarde : (object)(decimal)waarde);
    }

    public bool VeldDatum(int kolomNr, int rijNr, DateTime waarde) =>
        _Tabel.Velden[kolomNr].Type is 'D' or 'T' && Zet(kolomNr, rijNr, waarde);

    #endregion

    /// <summary>Laat de tabel los; wat niet is opgeslagen gaat verloren.</summary>
    public void Sluiten()
    {
        // Only the change stamps are cleared; the table and the version counter stay as they are.
        m_GewijzigdInVersie.Clear();
    }

    /// <summary>Schrijft de tabel (met de wijzigingen) onder naam in database; false als dat niet lukt.</summary>
    public bool OpslaanAls(IBrinkDatabaseFoxPro database, string naam)
    {
        // Only file and access errors turn into false; any other exception reaches the caller.
        try
        {
            m_BrinkTabel.OpslaanAls(database, naam);
            return true;
        }
        catch (IOException)
        {
            return false;
        }
        catch (UnauthorizedAccessException)
        {
            return false;
        }
    }

    /// <summary>
    /// Voegt de rijen van deze tabel vanaf rij rIndex in doelTabel in. Een veld gaat naar de kolom
    /// van doelOpmaak met dezelfde kop (afgekort tot de tien tekens van een veldnaam, zoals de
    /// export naar dBase ze schrijft); een waarde die de doeltabel niet aanneemt telt als ongeldig.
    /// Geeft het aantal ingevoegde rijen.
    /// </summary>
    public int OpslaanIn(IFCTabel doelTabel, int rIndex, BTabelOpmaak doelOpmaak, out int oAantalOngeldig)
    {
        oAantalOngeldig = 0;
        var koppeling = new List<(int Veld, int DoelKolom)>();
        // Links each target column to the source field named like its header; target columns
        // without such a field stay empty.
        for (int k = 0; k < doelOpmaak.AantalKolommen(); k++)
        {
            BOpmaakKolom kolom = doelOpmaak.GeefKolom(k)!;
            int veld = _Tabel.VeldIndex(GeefKopTekst(kolom));
            if (veld >= 0)
            {
                koppeling.Add((veld, kolom._TabelKolomNr));
            }
        }

        int toegevoegd = 0;
        for (int rij = 0; rij < _Tabel.AantalRecords; rij++)
        {
            // Rows are inserted one after another from rIndex: with rIndex 5, the source rows land
            // at 5, 6, 7 and so on.
            int doelRij = rIndex + toegevoegd;
            // The first refused insert, for example on a read-only target, stops the copy, and the
            // return value counts only the rows that went in.
            if (!doelTabel.RijToevoegen(doelRij, true))
            {
                break;
            }

            toegevoegd++;
            foreach ((int veld, int doelKolom) in koppeling)
            {
                // Each refused value counts once, and the row itself stays.
                if (!ZetInDoel(doelTabel, doelKolom, doelRij, _Tabel[rij, veld]))
                {
                    oAantalOngeldig++;
                }
            }
        }

        return toegevoegd;
    }

    private static string GeefKopTekst(BOpmaakKolom kolom)
    {
        string kop = kolom._Naam;
        // When the first header line has text, that text is used instead of the column name.
        if (kolom.GeefKopRegelEigenschappen(-1000)?.GeefGridEigenschap(EgsID.KopRegel1Tekst) is BTGE_Tekst tekst)
        {
            kop = tekst._Waarde;
        }

        kop = kop.Trim();
        // Truncated to the maximum field name length, so a long header still matches the field
        // name it was exported as.
        return kop.Length > DbfVeld.c_MaxNaamLengte ? kop.Substring(0, DbfVeld.c_MaxNaamLengte) : kop;
    }

    private static bool ZetInDoel(IFCTabel doel, int kolom, int rij, object? waarde)
    {
        // An empty source value leaves the inserted target cell empty and does not count as
        // invalid.
        if (waarde == null)
        {
            return true;
        }

        // The target column's type decides the conversion. Integers need a convertible value,
        // doubles may not come from text or dates, booleans and dates must already have that type,
        // and any other type receives the value as text in the user's culture.
        return doel.KolomDatatype(kolom)._Datatype switch
        {
            EDatatype.Integer => waarde is IConvertible && doel.VeldInteger(kolom, rij, Convert.ToInt32(waarde, CultureInfo.InvariantCulture)),
            EDatatype.Double => waarde is IConvertible and not string and not DateTime && doel.VeldDouble(kolom, rij, Convert.ToDouble(waarde, CultureInfo.InvariantCulture)),
            EDatatype.Boolean => waarde is bool b && doel.VeldBoolean(kolom, rij, b),
            EDatatype.Datum => waarde is DateTime d && doel.VeldDatum(kolom, rij, d),
            _ => doel.VeldString(kolom, rij, Convert.ToString(waarde, CultureInfo.CurrentCulture) ?? string.Empty)
        };
    }

    private bool Zet(int kolomNr, int rijNr, object waarde)
    {
        if (_AlleenLezen)
        {
            return false;
        }

        // The row is stamped after the write is tried, whether or not the value fit; the caller
        // gets the write's result.
        bool past = _Tabel.ZetWaarde(rijNr, kolomNr, waarde);
        m_GewijzigdInVersie[rijNr] = ++m_Versie;
        return past;
    }

    private void MarkeerVanaf(int rijNr)
    {
        // One new version covers the whole shift, and every row from rijNr to the current end gets
        // it. After a delete the table is one shorter, so the old last index is not stamped.
        m_Versie++;
        for (int rij = rijNr; rij < _Tabel.AantalRecords; rij++)
        {
            m_GewijzigdInVersie[rij] = m_Versie;
        }
    }
}
