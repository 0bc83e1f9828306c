namespace TalviNix.BL.Brink;

/// <summary>
/// A list of names of stored items (such as header and footer tables) shown as a file list.
/// </summary>
public class BestandenLijst : IDirectoryLijst
{
    private readonly List<string> m_Namen = new();
    private string m_Directory = string.Empty;

    public BestandenLijst(IEnumerable<string> namen)
    {
        BestandenToevoegen(namen);
    }

    /// <summary>
    /// An empty list for the items of a folder; they are added with <see cref="BestandenToevoegen"/>.
    /// </summary>
    public BestandenLijst(string directory)
    {
        m_Directory = directory ?? string.Empty;
    }

    public string this[int index] => m_Namen[index];

    public string _Directory => m_Directory;

    public void BestandenToevoegen(IEnumerable<string> namen)
    {
        foreach (string naam in namen ?? Enumerable.Empty<string>())
        {
            BestandToevoegen(naam);
        }
    }

    /// <summary>
    /// Adds a name (once; names are not case sensitive) and keeps the list sorted.
    /// </summary>
    public void BestandToevoegen(string naam)
    {
        if (naam != null && ZoekIdent(naam) < 0)
        {
            m_Namen.Add(naam);
            m_Namen.Sort(StringComparer.CurrentCultureIgnoreCase);
        }
    }

    public void BestandVerwijderen(string naam)
    {
        int index = ZoekIdent(naam);
        if (index >= 0)
        {
            m_Namen.RemoveAt(index);
        }
    }

    public void Verwijderen(int index)
    {
        if (index >= 0 && index < m_Namen.Count)
        {
            m_Namen.RemoveAt(index);
        }
    }

    public void Verversen()
    {
    }

    public void Verversen(string directory)
    {
        m_Directory = directory ?? string.Empty;
        // Through the interface, so a list that re-implements Verversen (CodesoortLijst) reads again.
        ((IDirectoryLijst)this).Verversen();
    }

    public int Aantal() => m_Namen.Count;

    public bool Details => false;

    public string Naam(int index) => index >= 0 && index < m_Namen.Count ? m_Namen[index] : string.Empty;

    public string Oms(int index) => Naam(index);

    public string Code(int index) => string.Empty;

    public string Gegeven(string kolomNaam, int index) => string.Empty;

    public string Gegevens(int index) => Naam(index);

    public string DatumToonbaar(int index) => string.Empty;

    public string DatumSorteerbaar(int index) => string.Empty;

    public int ZoekIdent(string zoekTekst) => m_Namen.FindIndex(n => string.Equals(n, zoekTekst, StringComparison.OrdinalIgnoreCase));

    public string Locatie(int pIndex) => Naam(pIndex);

    public ELocatieType LocatieType() => ELocatieType.Tabel;

    public bool HeeftStatus() => false;

    public EDLStatus Status(int index) => EDLStatus.StatusVrij;
}
