namespace TalviNix.BL;

/// <summary>
/// A project: code, description, date, currency, quote version and date, the folder of its
/// estimates and the estimate that holds its total.
/// </summary>
public class BProject
{
    private bool m_Gewijzigd;

    public BProject(int id, string code, string dtm, string vlt)
    {
        _Id = id;
        _Code = code ?? string.Empty;
        _Dtm = dtm ?? string.Empty;
        _Vlt = vlt ?? string.Empty;
    }

    public int _Id { get; set; }

    public string _Code { get; set; }

    public string _Oms { get; set; } = string.Empty;

    public string _Dtm { get; private set; }

    public string _Vlt { get; set; }

    public string _OfferteVersie { get; set; } = string.Empty;

    public string _OfferteDatum { get; set; } = string.Empty;

    /// <summary>Id of the estimate that carries the project total; null when there is none.</summary>
    public int? _TotaalBegrotingId { get; set; }

    public int? _MapId { get; set; }

    public int _BgrMapId { get; set; }

    /// <summary>Folder of the project's estimates.</summary>
    public string _BgrPad { get; set; } = string.Empty;

    /// <summary>The folder as read, to see whether it changed.</summary>
    public string _BgrPadIngelezen { get; set; } = string.Empty;

    /// <summary>Folder the project is stored in.</summary>
    public string _DoelDir { get; set; } = string.Empty;

    public void WijzigDatum(string dtm)
    {
        _Dtm = dtm ?? string.Empty;
        m_Gewijzigd = true;
    }

    public void Wijziging() => m_Gewijzigd = true;

    public bool IsGewijzigd() => m_Gewijzigd || _BgrPad != _BgrPadIngelezen;

    public void ZetOngewijzigd()
    {
        m_Gewijzigd = false;
        _BgrPadIngelezen = _BgrPad;
    }

    /// <summary>The estimates of the project as a table (set when the project's estimates are read).</summary>
    public BProjectBegrotingTabel _ProjectBegrotingTabel { get; set; } = BProjectBegrotingTabel.VoorbeeldTabel();

    /// <summary>The gross total of the project's total building estimate (0 when it has none).</summary>
    public double GeefTotaalBegrotingTotaal() => _ProjectBegrotingTabel.GeefTotaal(b => b._TotaalIndicatie == 1);

    /// <summary>The gross total of all estimates of the project.</summary>
    public double GeefProjectBegrotingenTotaal() => _ProjectBegrotingTabel.GeefTotaal(_ => true);
}
