namespace TalviNix.BL.Brink;

/// <summary>
/// A row of a measurement sheet: its control code ("stuurcode"), one cell per model column and
/// the measurement (digitizer, BIM) it may come from.
/// </summary>
public class BMeetstaatRegel
{
    /// <summary>
    /// The data of a row a spelling check or search can address.
    /// </summary>
    public enum EGegeven
    {
        Stuurcode,
        Omschr
    }

    private readonly List<BMeetstaatCel> m_Cellen = new();

    public BMeetstaatRegel(IEnumerable<BMeetstaatKolom> kolommen)
    {
        foreach (BMeetstaatKolom kolom in kolommen)
        {
            m_Cellen.Add(new BMeetstaatCel(kolom._Datatype));
        }
    }

    /// <summary>
    /// The row's id within its sheet (0 until it needs one).
    /// </summary>
    public int _Id { get; set; }

    public string _Stuurkode
    {
        get => m_Cellen.Count > BMeetstaat.COLNR_STUURCODE ? m_Cellen[BMeetstaat.COLNR_STUURCODE]._Tekst : string.Empty;
        set
        {
            if (m_Cellen.Count > BMeetstaat.COLNR_STUURCODE)
            {
                m_Cellen[BMeetstaat.COLNR_STUURCODE]._Tekst = value ?? string.Empty;
            }
        }
    }

    /// <summary>
    /// The id of the measurement the row comes from; 0 when it has none.
    /// </summary>
    public int _ObjectId { get; set; }

    public BMeting? _Meting { get; set; }

    public string _Url { get; set; } = string.Empty;

    public bool _IsCommentaar => BMeetstaat.IsCommentaarStuurcode(_Stuurkode);

    /// <summary>
    /// A row whose code makes it show the totals of the rows above it.
    /// </summary>
    public bool _OptelRegel => _Stuurkode.StartsWith(BMeetstaat.c_StuurcodeOptellen, StringComparison.OrdinalIgnoreCase);

    public int AantalCellen => m_Cellen.Count;

    /// <summary>
    /// The cell of a column; null outside the row.
    /// </summary>
    public BMeetstaatCel? GeefCel(int kolomNr) => kolomNr >= 0 && kolomNr < m_Cellen.Count ? m_Cellen[kolomNr] : null;

    internal void KolomToevoegen(BMeetstaatKolom kolom) => m_Cellen.Add(new BMeetstaatCel(kolom._Datatype));

    internal void KolomVerwijderen(int kolomNr)
    {
        if (kolomNr >= 0 && kolomNr < m_Cellen.Count)
        {
            m_Cellen.RemoveAt(kolomNr);
        }
    }

    public BMeetstaatRegel Kopie()
    {
        var kopie = new BMeetstaatRegel(Array.Empty<BMeetstaatKolom>())
        {
            _Id = _Id,
            _ObjectId = _ObjectId,
            _Meting = _Meting,
            _Url = _Url
        };
        kopie.m_Cellen.AddRange(m_Cellen.Select(c => c.Kopie()));
        return kopie;
    }
}
