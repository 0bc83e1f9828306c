using TalviNix.Interfaces;

namespace TalviNix.BL.Brink;

/// <summary>
/// The texts of one header/footer section ("kop/voet"): rows of five cells. The texts live in the
/// section's layout, as the screen title property of each cell; <see cref="LeesTeksten"/> reads
/// them from it and <see cref="SchrijfTeksten"/> writes them back. A cell holding "[-]" or "[=]"
/// makes its row a (double) line; a row inserted with <see cref="RijInvoegen"/> is a row text that
/// runs over the whole width.
/// </summary>
public class BKopVoetTabel : IFCTabel
{
    public const int c_AantalKolommen = 5;

    private const string c_TabelSoort = "kvb";
    private const string c_Streep = "[-]";
    private const string c_DubbeleStreep = "[=]";

    private readonly string m_TabelNaam;
    private readonly List<string[]> m_Teksten = new();

    /// <summary>
    /// The rows (by their text array) that hold one text over the whole row.
    /// </summary>
    private readonly HashSet<string[]> m_RegeltekstRijen = new();

    public BKopVoetTabel(string tabelNaam)
    {
        m_TabelNaam = tabelNaam ?? string.Empty;
    }

    /// <summary>
    /// The texts per row, five cells a row.
    /// </summary>
    public List<string[]> _Teksten => m_Teksten;

    public bool _IsGewijzigd { get; set; }

    /// <summary>
    /// The name of the section's layout (written with the texts to XML).
    /// </summary>
    public string _SectieNaam { get; set; } = string.Empty;

    /// <summary>
    /// Called with the new number of rows when rows are added or removed, so that the layout
    /// follows.
    /// </summary>
    public Action<int>? _AantalRijenFie { get; set; }

    /// <summary>
    /// True for a value that makes its row a line: "[-]" or "[=]".
    /// </summary>
    public static bool IsRegelWaarde(string waarde)
    {
        string w = waarde?.Trim() ?? string.Empty;
        return w == c_Streep || w == c_DubbeleStreep;
    }

    /// <summary>
    /// True when the row holds one text over the whole row (its first cell).
    /// </summary>
    public bool IsRegeltekstRegel(int rijNr) => rijNr >= 0 && rijNr < m_Teksten.Count && m_RegeltekstRijen.Contains(m_Teksten[rijNr]);

    /// <summary>
    /// Gives the table this number of empty rows (rows past it are dropped).
    /// </summary>
    public void InstellenAantalRijen(int aantal)
    {
        while (m_Teksten.Count < aantal)
        {
            m_Teksten.Add(NieuweRij());
        }

        if (m_Teksten.Count > aantal)
        {
            m_Teksten.RemoveRange(aantal, m_Teksten.Count - aantal);
        }
    }

    /// <summary>
    /// Reads the cell texts from the layout's rows.
    /// </summary>
    public void LeesTeksten(BTabelOpmaak opmaak)
    {
        for (int r = 0; r < m_Teksten.Count; r++)
        {
            BOpmaakRij rij = opmaak.GeefRij(r, false);
            for (int k = 0; k < c_AantalKolommen; k++)
            {
                BEgsVzl vzl = rij?.GeefKolomEigenschappen(k, false);
                m_Teksten[r][k] = vzl?.GeefGridEigenschap(EgsID.Kopregelschermtitel)?.GeefStringWaarde() ?? string.Empty;
            }
        }

        _IsGewijzigd = false;
    }

    /// <summary>
    /// Writes the cell texts into the layout's rows; an empty cell loses its text. The texts are
    /// then no longer changed.
    /// </summary>
    public void SchrijfTeksten(BTabelOpmaak opmaak)
    {
        opmaak.AantalRijenGewijzigd(m_Teksten.Count);
        for (int r = 0; r < m_Teksten.Count; r++)
        {
            BOpmaakRij rij = opmaak.GeefRij(r, true);
            for (int k = 0; k < c_AantalKolommen; k++)
            {
                string tekst = m_Teksten[r][k];
                if (string.IsNullOrEmpty(tekst))
                {
                    rij.GeefKolomEigenschappen(k, false)?.Verwijderen(EgsID.Kopregelschermtitel);
                }
                else
                {
                    rij.GeefKolomEigenschappen(k, true).Wijzigen(EgsID.Kopregelschermtitel, tekst);
                }
            }
        }

        _IsGewijzigd = false;
    }

    /// <summary>
    /// Inserts a row at an index with one text over the whole row.
    /// </summary>
    public void RijInvoegen(int rijNr, string tekst)
    {
        string[] rij = NieuweRij();
        rij[0] = tekst ?? string.Empty;
        m_Teksten.Insert(Math.Min(Math.Max(rijNr, 0), m_Teksten.Count), rij);
        m_RegeltekstRijen.Add(rij);
        _IsGewijzigd = true;
        _AantalRijenFie?.Invoke(m_Teksten.Count);
    }

    private static string[] NieuweRij() => Enumerable.Repeat(string.Empty, c_AantalKolommen).ToArray();

    private string Tekst(int kolomNr, int rijNr)
    {
        if (rijNr < 0 || rijNr >= m_Teksten.Count || kolomNr < 0)
        {
            return string.Empty;
        }

        string[] rij = m_Teksten[rijNr];
        return kolomNr < rij.Length ? rij[kolomNr] ?? string.Empty : string.Empty;
    }

    #region IROTabel

    public string TabelSoort() => c_TabelSoort;

    public string TabelNaam() => m_TabelNaam;

    public int AantalKolommen() => c_AantalKolommen;

    public string KolomNaam(int kolomNr) => kolomNr >= 0 && kolomNr < c_AantalKolommen ? (kolomNr + 1).ToString() : string.Empty;

    public int KolomIndex(string kolomNaam)
    {
        for (int k = 0; k < c_AantalKolommen; k++)
        {
            if (KolomNaam(k) == kolomNaam)
            {
                return k;
            }
        }

        return -1;
    }

    public SDatatype KolomDatatype(int kolomNr) => new(kolomNr >= 0 && kolomNr < c_AantalKolommen ? EDatatype.Tekst : EDatatype.Onbekend);

    public bool KolomVergelijkbaar(int kolomNr) => false;

    public int AantalRijen() => m_Teksten.Count;

    public char[] RijSoorten() => new[] { 'r' };

    public char RijSoort(int rijNr) => 'r';

    public string RijSoortNaam(char rijSoort) => "regel";

    public string VeldString(int kolomNr, int rijNr) => Tekst(kolomNr, rijNr);

    public bool VeldBoolean(int kolomNr, int rijNr) => false;

    public int VeldInteger(int kolomNr, int rijNr, out bool geenWaarde)
    {
        geenWaarde = true;
        return 0;
    }

    public double VeldDouble(int kolomNr, int rijNr, out bool geenWaarde)
    {
        geenWaarde = true;
        return 0;
    }

    public DateTime VeldDatum(int kolomNr, int rijNr, out bool geenWaarde)
    {
        geenWaarde = true;
        return DateTime.MinValue;
    }

    #endregion

    #region IFCTabel

    public bool AlleenLezen() => false;

    public bool KolomWijzigbaar(int kolomNr) => kolomNr >= 0 && kolomNr < c_AantalKolommen;

    public bool IsGewijzigd() => _IsGewijzigd;

    public void GewijzigdeRijen(GewijzigdeRijDlgte dlgte, ref int viewVersie)
    {
        for (int r = m_Teksten.Count - 1; r >= 0; r--)
        {
            dlgte(r);
        }
    }

    public bool RijToevoegen(int rijNr) => RijToevoegen(rijNr, false);

    /// <summary>
    /// Adds an empty row before or after a row (at the end for a row past the last).
    /// </summary>
    public bool RijToevoegen(int rijNr, bool ervoor)
    {
        int index = ervoor ? rijNr : rijNr + 1;
        m_Teksten.Insert(Math.Min(Math.Max(index, 0), m_Teksten.Count), NieuweRij());
        _IsGewijzigd = true;
        _AantalRijenFie?.Invoke(m_Teksten.Count);
        return true;
    }

    public bool RijVerwijderen(int rijNr)
    {
        if (rijNr < 0 || rijNr >= m_Teksten.Count)
        {
            return false;
        }

        m_RegeltekstRijen.Remove(m_Teksten[rijNr]);
        m_Teksten.RemoveAt(rijNr);
        _IsGewijzigd = true;
        _AantalRijenFie?.Invoke(m_Teksten.Count);
        return true;
    }

    /// <summary>
    /// Sets the text of a cell; rows are added up to the row given.
    /// </summary>
    public bool VeldString(int kolomNr, int rijNr, string waarde)
    {
        if (kolomNr < 0 || kolomNr >= c_AantalKolommen || rijNr < 0)
        {
            return false;
        }

        if (rijNr >= m_Teksten.Count)
        {
            InstellenAantalRijen(rijNr + 1);
            _AantalRijenFie?.Invoke(m_Teksten.Count);
        }

        waarde ??= string.Empty;
        string[] rij = m_Teksten[rijNr];
        if (rij[kolomNr] != waarde)
        {
            rij[kolomNr] = waarde;
            _IsGewijzigd = true;
        }

        return true;
    }

    public bool VeldBoolean(int kolomNr, int rijNr, bool waarde) => false;

    public bool VeldInteger(int kolomNr, int rijNr, int waarde) => false;

    public bool VeldDouble(int kolomNr, int rijNr, double waarde) => false;

    public bool VeldDatum(int kolomNr, int rijNr, DateTime waarde) => false;

    #endregion
}
