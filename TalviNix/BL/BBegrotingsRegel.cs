using System;
using System.Collections.Generic;
using System.Globalization;
using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>
/// Base of the estimate lines. Holds what every line kind has (id, codes, description, status,
/// multiplicity) and reads and changes the data of a line by EGegeven: the line kinds map their
/// own fields, anything else is kept per line in a small store so that a value written is read
/// back.
/// </summary>
public abstract partial class BBegrotingsRegel : IBegrotingsRegel
{
    // Bits of _Stt above the ERegelStatus flags: passive line and new page before the line.
    private const int c_BitPassief = 0x40000;
    internal const int c_BitNieuwePagina = 0x80000;

    private readonly Dictionary<EGegeven, object> m_Overig = new();

    protected BBegrotingsRegel(int id, string? cclCde, int stt, string? plnCde, string? locCde, double multipliciteit)
    {
        _Id = id;
        _CclCde = cclCde ?? string.Empty;
        _Stt = stt;
        _PlnCde = plnCde ?? string.Empty;
        _LocCde = locCde ?? string.Empty;
        _Multipliciteit = multipliciteit;
    }

    public int _Id { get; set; }

    public abstract EOnderbouwing _OnderbouwingType { get; }

    public virtual string _CclCde { get; set; }

    public virtual string _Omschrijving { get; set; } = string.Empty;

    public string _PlnCde { get; set; }

    public string _LocCde { get; set; }

    public double _Multipliciteit { get; set; }

    public int _Stt { get; set; }

    public ERegelStatus _AfdrukStatus => (ERegelStatus)(_Stt & 0x3);

    public bool _Actief
    {
        get => (_Stt & c_BitPassief) == 0;
        set => _Stt = value ? _Stt & ~c_BitPassief : _Stt | c_BitPassief;
    }

    public bool _Nieuw { get; set; }

    public bool _Verwijderd { get; set; }

    public bool _NieuwePagina
    {
        get => (_Stt & c_BitNieuwePagina) != 0;
        set => _Stt = value ? _Stt | c_BitNieuwePagina : _Stt & ~c_BitNieuwePagina;
    }

    public virtual int _MstKid { get; set; }

    public virtual BMeting? _Meting { get; set; }

    public virtual EMetingProvider _MetingProvider => _Meting?._MetingProvider ?? EMetingProvider.Geen;

    public bool HeeftBim2D3DMeting => _MetingProvider is EMetingProvider.M2D or EMetingProvider.M3D;

    public EKoppelingStatus _KoppelingStatus => _MstKid == 0 ? EKoppelingStatus.Geen : _MstKid > 0 ? EKoppelingStatus.Gekoppeld : EKoppelingStatus.Ontkoppeld;

    /// <summary>Only elements and cost items can be linked to a measurement sheet.</summary>
    public bool _Koppelbaar => _OnderbouwingType is EOnderbouwing.Element or EOnderbouwing.Kostenpost;

    public bool _HeeftInterneMeetstaat => _MstKid > 0;

    public virtual bool _HeeftLangtekst => false;

    public virtual bool _HeeftOpslag => false;

    public virtual bool _HeeftProductieFactor => false;

    public virtual bool _HeeftStdUurloon => false;

    public virtual bool _HeeftTijdsduur => false;

    public virtual bool _HeeftUrl => false;

    /// <summary>The estimate this line belongs to (its envoy), set when the line is added.</summary>
    public BBegroting.BGezant? _BgrGezant { get; set; }

    public bool IsRegelVanBegroting(IBegroting begroting) => _BgrGezant != null && ReferenceEquals(_BgrGezant._Begroting, begroting);

    private BewaarItemMutatieStatus m_MutatieStatus = BewaarItemMutatieStatus.Origineel;

    /// <summary>
    /// What saving must do with the line: a removed or new line says so; otherwise Gewijzigd when
    /// a datum changed since the last save, or always when not only changes are written.
    /// </summary>
    public virtual BewaarItemMutatieStatus GeefMutatieStatus(bool alleenWijzigingen)
    {
        if (_Verwijderd) return BewaarItemMutatieStatus.Verwijderd;
        if (_Nieuw && m_MutatieStatus == BewaarItemMutatieStatus.Origineel) return BewaarItemMutatieStatus.Nieuw;
        return !alleenWijzigingen && m_MutatieStatus == BewaarItemMutatieStatus.Origineel ? BewaarItemMutatieStatus.Gewijzigd : m_MutatieStatus;
    }

    /// <summary>Sets the save status (Origineel after saving or reading, Nieuw to write everything again).</summary>
    public void ZetMutatieStatus(BewaarItemMutatieStatus status)
    {
        m_MutatieStatus = status;
        if (status == BewaarItemMutatieStatus.Origineel) _Nieuw = false;
    }

    /// <summary>Marks a datum changed for saving (a new line stays new).</summary>
    protected void MarkeerGewijzigd()
    {
        if (m_MutatieStatus == BewaarItemMutatieStatus.Origineel && !_Nieuw) m_MutatieStatus = BewaarItemMutatieStatus.Gewijzigd;
    }

    #region status

    /// <summary>
    /// A print status (the first four values) is compared with the print status of the line, a
    /// flag is tested in the status bits.
    /// </summary>
    public bool HeeftStatus(ERegelStatus status)
    {
        int s = (int)status;
        if (s < 0) return false;
        if (s <= 3) return (_Stt & 0x3) == s;
        return (_Stt & s) == s;
    }

    /// <summary>
    /// Sets a print status, or switches a flag (on when off, off when on).
    /// </summary>
    public void WijzigRegelStatus(ERegelStatus status)
    {
        int s = (int)status;
        if (s < 0) return;
        if (s <= 3) _Stt = (_Stt & ~0x3) | s;
        else _Stt ^= s;
    }

    /// <summary>Switches a flag on or off; for a print status, aan sets it and uit returns to standard.</summary>
    public void ZetRegelStatus(ERegelStatus status, bool aan)
    {
        int s = (int)status;
        if (s < 0) return;
        if (s <= 3) _Stt = (_Stt & ~0x3) | (aan ? s : 0);
        else _Stt = aan ? _Stt | s : _Stt & ~s;
    }

    public void StatusHerstellen(int stt) => _Stt = stt;

    #endregion

    #region gegevens lezen en wijzigen

    /// <summary>Amount of a cost kind; lines without amounts give zero.</summary>
    public virtual BBedrag GeefXtoKst(EXto xto, EKst kst) => new BBedrag(_BgrGezant?._Begroting?._VltId ?? 0, 0.0);

    /// <summary>
    /// Value of a datum this line kind holds itself (string, double, int or bool); false when the
    /// line kind has no field for it.
    /// </summary>
    protected virtual bool GeefEigenWaarde(EGegeven gegeven, out object? waarde)
    {
        switch (gegeven)
        {
            case EGegeven.CclCde: waarde = _CclCde; return true;
            case EGegeven.Omschrijving: waarde = _Omschrijving; return true;
            case EGegeven.PlnCde: waarde = _PlnCde; return true;
            case EGegeven.LocCde: waarde = _LocCde; return true;
            case EGegeven.Multipliciteit: waarde = _Multipliciteit; return true;
            case EGegeven.RegelId: waarde = _Id; return true;
            // Column 2 is the not-active column: 1 for a passive line (the print's X, the grid's picture).
            case EGegeven.Actief: waarde = _Actief ? 0 : 1; return true;
            case EGegeven.AfdrukStatus: waarde = (int)_AfdrukStatus; return true;
            case EGegeven.Regelstatus_omschrijving: waarde = AfdrukStatusAlsString(_AfdrukStatus); return true;
            case EGegeven.Meetstaatkoppeling: waarde = (int)_KoppelingStatus; return true;
            case EGegeven.NettoArbeid: waarde = GeefXtoKst(EXto.Netto, EKst.Arbeid).Waarde; return true;
            case EGegeven.NettoMateriaal: waarde = GeefXtoKst(EXto.Netto, EKst.Materiaal).Waarde; return true;
            case EGegeven.NettoMaterieel: waarde = GeefXtoKst(EXto.Netto, EKst.Materieel).Waarde; return true;
            case EGegeven.NettoOnderaanneming: waarde = GeefXtoKst(EXto.Netto, EKst.Onderaanneming).Waarde; return true;
            case EGegeven.NettoStaart: waarde = GeefXtoKst(EXto.Netto, EKst.Staart).Waarde; return true;
            case EGegeven.NettoTotaal: waarde = GeefXtoKst(EXto.Netto, EKst.Totaal).Waarde; return true;
            case EGegeven.BrutoArbeid: waarde = GeefXtoKst(EXto.Bruto, EKst.Arbeid).Waarde; return true;
            case EGegeven.BrutoMateriaal: waarde = GeefXtoKst(EXto.Bruto, EKst.Materiaal).Waarde; return true;
            case EGegeven.BrutoMaterieel: waarde = GeefXtoKst(EXto.Bruto, EKst.Materieel).Waarde; return true;
            case EGegeven.BrutoOnderaanneming: waarde = GeefXtoKst(EXto.Bruto, EKst.Onderaanneming).Waarde; return true;
            case EGegeven.BrutoStaart: waarde = GeefXtoKst(EXto.Bruto, EKst.Staart).Waarde; return true;
            case EGegeven.BrutoTotaal: waarde = GeefXtoKst(EXto.Bruto, EKst.Totaal).Waarde; return true;
        }
        waarde = null;
        return false;
    }

    /// <summary>
    /// Changes a datum this line kind holds itself; false when the line kind has no field for it
    /// (the value is then kept in the line's store).
    /// </summary>
    protected virtual bool ZetEigenWaarde(EGegeven gegeven, object waarde)
    {
        switch (gegeven)
        {
            case EGegeven.CclCde: _CclCde = AlsString(waarde); return true;
            case EGegeven.Omschrijving: _Omschrijving = AlsString(waarde); return true;
            case EGegeven.PlnCde: _PlnCde = AlsString(waarde); return true;
            case EGegeven.LocCde: _LocCde = AlsString(waarde); return true;
            case EGegeven.Multipliciteit: _Multipliciteit = AlsDouble(waarde); return true;
            case EGegeven.Actief: _Actief = AlsDouble(waarde) == 0; return true;
            case EGegeven.AfdrukStatus:
                if (waarde is string s && !double.TryParse(s, out _)) WijzigRegelStatus(MaakAfdrukStatus(s));
                else WijzigRegelStatus((ERegelStatus)((int)AlsDouble(waarde) & 0x3));
                return true;
        }
        return false;
    }

    /// <summary>
    /// A datum as text. Numbers are written with two decimals; with toonEenheid the quantity gets
    /// the unit of the line after it.
    /// </summary>
    public string GeefString(EGegeven gegeven, bool toonEenheid)
    {
        if (!GeefEigenWaarde(gegeven, out object? waarde) && !m_Overig.TryGetValue(gegeven, out waarde))
            return string.Empty;
        string tekst = waarde switch
        {
            null => string.Empty,
            string s => s,
            double d => d.ToString("0.##", CultureInfo.CurrentCulture),
            bool b => b ? "1" : "0",
            DateTime dt => dt.ToString("d", CultureInfo.CurrentCulture),
            _ => Convert.ToString(waarde, CultureInfo.CurrentCulture) ?? string.Empty
        };
        if (toonEenheid && gegeven == EGegeven.Hoeveelheid)
        {
            string enh = GeefString(EGegeven.Eenheid, false);
            if (enh.Length > 0) tekst += " " + enh;
        }
        return tekst;
    }

    /// <summary>A datum as number; geenWaarde tells that the line has no (numeric) value for it.</summary>
    public double GeefDouble(EGegeven gegeven, out bool geenWaarde)
    {
        if (!GeefEigenWaarde(gegeven, out object? waarde) && !m_Overig.TryGetValue(gegeven, out waarde))
        {
            geenWaarde = true;
            return 0.0;
        }
        switch (waarde)
        {
            case double d: geenWaarde = false; return d;
            case int i: geenWaarde = false; return i;
            case bool b: geenWaarde = false; return b ? 1 : 0;
            case string s when double.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out double ds): geenWaarde = false; return ds;
            default: geenWaarde = true; return 0.0;
        }
    }

    public int GeefInteger(EGegeven gegeven) => (int)Math.Round(GeefDouble(gegeven, out _));

    /// <summary>A datum as date; geenWaarde tells that the line has no date for it.</summary>
    public DateTime GeefDatum(EGegeven gegeven, out bool geenWaarde)
    {
        if (!GeefEigenWaarde(gegeven, out object? waarde) && !m_Overig.TryGetValue(gegeven, out waarde))
            waarde = null;
        switch (waarde)
        {
            case DateTime dt: geenWaarde = false; return dt;
            case string s when DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime ds): geenWaarde = false; return ds;
            default: geenWaarde = true; return DateTime.MinValue;
        }
    }

    /// <summary>Changes a datum from text; melding tells that the text was not a valid value.</summary>
    public bool WijzigString(EGegeven gegeven, string waarde, out bool melding)
    {
        melding = false;
        waarde ??= string.Empty;
        if (GeefEigenWaarde(gegeven, out object? oud) && oud is double or int)
        {
            if (!double.TryParse(waarde, NumberStyles.Any, CultureInfo.CurrentCulture, out double d))
            {
                if (waarde.Trim().Length != 0)
                {
                    melding = true;
                    return false;
                }
                d = 0;
            }
            return WijzigDouble(gegeven, d);
        }
        if (oud is string so && so == waarde) return false;
        if (!ZetEigenWaarde(gegeven, waarde)) m_Overig[gegeven] = waarde;
        MarkeerGewijzigd();
        WaardeGewijzigd(gegeven);
        return true;
    }

    public bool WijzigDouble(EGegeven gegeven, double waarde)
    {
        bool heeft = GeefEigenWaarde(gegeven, out object? oud) || m_Overig.TryGetValue(gegeven, out oud);
        if (heeft && oud is double d && d == waarde) return false;
        if (!ZetEigenWaarde(gegeven, waarde)) m_Overig[gegeven] = waarde;
        MarkeerGewijzigd();
        WaardeGewijzigd(gegeven);
        return true;
    }

    public bool WijzigDatum(EGegeven gegeven, DateTime waarde)
    {
        if (!ZetEigenWaarde(gegeven, waarde)) m_Overig[gegeven] = waarde;
        MarkeerGewijzigd();
        WaardeGewijzigd(gegeven);
        return true;
    }

    /// <summary>The raw value of a datum (for undo); null when the line has none.</summary>
    internal object? GeefWaardeObject(EGegeven gegeven) =>
        GeefEigenWaarde(gegeven, out object? waarde) ? waarde : m_Overig.TryGetValue(gegeven, out waarde) ? waarde : null;

    /// <summary>Puts a raw value back (undo); null removes a datum without a field of its own.</summary>
    internal void ZetWaardeObject(EGegeven gegeven, object? waarde)
    {
        if (waarde == null)
        {
            m_Overig.Remove(gegeven);
        }
        else if (!ZetEigenWaarde(gegeven, waarde))
        {
            m_Overig[gegeven] = waarde;
        }
        MarkeerGewijzigd();
        WaardeGewijzigd(gegeven);
    }

    /// <summary>Called after a datum changed; a line kind recalculates what follows from it.</summary>
    protected virtual void WaardeGewijzigd(EGegeven gegeven)
    {
    }

    /// <summary>Whether the datum can be entered on this kind of line (not calculated, and held by it).</summary>
    public virtual bool GegevenVanRijsoortWijzigbaar(int gegeven) =>
        GegevenWijzigbaar(gegeven) && GeefEigenWaarde((EGegeven)gegeven, out _);

    /// <summary>Copies the store of data without a field of their own to another line.</summary>
    protected void KopieerOverigNaar(BBegrotingsRegel doel)
    {
        foreach (var kv in m_Overig) doel.m_Overig[kv.Key] = kv.Value;
    }

    protected static string AlsString(object waarde) => waarde switch
    {
        null => string.Empty,
        string s => s,
        double d => d.ToString(CultureInfo.CurrentCulture),
        _ => Convert.ToString(waarde, CultureInfo.CurrentCulture) ?? string.Empty
    };

    protected static double AlsDouble(object waarde) => waarde switch
    {
        double d => d,
        int i => i,
        bool b => b ? 1 : 0,
        string s when double.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out double ds) => ds,
        _ => 0.0
    };

    #endregion

    #region afdrukstatus als tekst

    public static string AfdrukStatusAlsString(ERegelStatus status) => status switch
    {
        ERegelStatus.NIET_AFDRUKKEN => "Niet afdrukken",
        ERegelStatus.ATTENTIE => "Attentie",
        ERegelStatus.ONDERLINING_TOTALEN => "Onderlining totalen",
        _ => "Standaard"
    };

    public static ERegelStatus MaakAfdrukStatus(string tekst)
    {
        foreach (ERegelStatus s in new[] { ERegelStatus.STANDAARD, ERegelStatus.NIET_AFDRUKKEN, ERegelStatus.ATTENTIE, ERegelStatus.ONDERLINING_TOTALEN })
            if (string.Equals(AfdrukStatusAlsString(s), tekst?.Trim(), StringComparison.OrdinalIgnoreCase))
                return s;
        return ERegelStatus.STANDAARD;
    }

    #endregion
}
