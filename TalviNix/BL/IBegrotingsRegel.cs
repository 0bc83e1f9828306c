using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>
/// A line of an estimate (element, cost item, surcharge or comment) as the structure, the tables
/// and the data layers see it.
/// </summary>
public interface IBegrotingsRegel
{
    int _Id { get; }

    EOnderbouwing _OnderbouwingType { get; }

    string _CclCde { get; set; }

    string _Omschrijving { get; set; }

    string _PlnCde { get; set; }

    string _LocCde { get; set; }

    double _Multipliciteit { get; set; }

    /// <summary>Status value: print status in the low two bits, flags above (ERegelStatus).</summary>
    int _Stt { get; set; }

    /// <summary>The print status part of _Stt.</summary>
    ERegelStatus _AfdrukStatus { get; }

    bool _Actief { get; set; }

    /// <summary>Made since the estimate was read (not stored yet).</summary>
    bool _Nieuw { get; }

    /// <summary>Removed since the estimate was read.</summary>
    bool _Verwijderd { get; }

    bool _NieuwePagina { get; set; }

    int _MstKid { get; set; }

    BMeting? _Meting { get; set; }

    EMetingProvider _MetingProvider { get; }

    /// <summary>The line's measurement was made in a BIM model (2D or 3D measuring).</summary>
    bool HeeftBim2D3DMeting { get; }

    EKoppelingStatus _KoppelingStatus { get; }

    bool _Koppelbaar { get; }

    bool _HeeftInterneMeetstaat { get; }

    bool _HeeftLangtekst { get; }

    bool _HeeftOpslag { get; }

    bool _HeeftProductieFactor { get; }

    bool _HeeftStdUurloon { get; }

    bool _HeeftTijdsduur { get; }

    bool _HeeftUrl { get; }

    BBegroting.BGezant? _BgrGezant { get; set; }

    string GeefString(BBegrotingsRegel.EGegeven gegeven, bool toonEenheid);

    double GeefDouble(BBegrotingsRegel.EGegeven gegeven, out bool geenWaarde);

    int GeefInteger(BBegrotingsRegel.EGegeven gegeven);

    BBedrag GeefXtoKst(EXto xto, EKst kst);

    bool WijzigString(BBegrotingsRegel.EGegeven gegeven, string waarde, out bool melding);

    bool WijzigDouble(BBegrotingsRegel.EGegeven gegeven, double waarde);

    bool HeeftStatus(ERegelStatus status);

    void WijzigRegelStatus(ERegelStatus status);

    void ZetRegelStatus(ERegelStatus status, bool aan);

    bool GegevenVanRijsoortWijzigbaar(int gegeven);
}
