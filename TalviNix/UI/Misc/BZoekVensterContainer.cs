using TalviNix.BL.Brink;
using TalviNix.Interfaces;

namespace TalviNix.UI.Misc;

/// <summary>
/// What the search window searches and finds: the table with its layout, the search term and
/// parameters, how a cell's text is got, and the rows found.
/// </summary>
public class BZoekVensterContainer
{
    /// <summary>The text of a cell as the search compares it (row, grid column, layout column).</summary>
    public delegate string GeefCelTekstFunctie(int rijNr, int kolomNr, BOpmaakKolom opmaakKolom);

    /// <summary>Table column of the code shown with a found row (the first column of the tables).</summary>
    public const int c_CodeKolomNr = 0;

    /// <summary>Name of the table column whose text is shown as a found row's description.</summary>
    public const string c_OmsKolomNaam = "Omschrijving";

    public BZoekVensterContainer(IROTabel tabel)
    {
        Tabel = tabel;
    }

    public IROTabel Tabel { get; set; }

    public BTabelOpmaak? Opmaak { get; set; }

    public GeefCelTekstFunctie? GeefCelTekst { get; set; }

    public string Zoekgegeven { get; set; } = string.Empty;

    /// <summary>True when the search term is no number, so number columns cannot hold it.</summary>
    public bool GeenCijfers { get; set; }

    public BZoekParameters ZoekParameters { get; } = new BZoekParameters();

    public List<GevondenItem> GevondenItems { get; } = new List<GevondenItem>();

    public int CodeKolomNr => c_CodeKolomNr;

    /// <summary>The table's description column (4 in the estimate tables, 1 in the resources table).</summary>
    public int OmsKolomNr => Tabel.KolomIndex(c_OmsKolomNaam);
}
