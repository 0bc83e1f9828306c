using System.Collections.Generic;
using System.Linq;

namespace TalviNix.BL.Brink;

/// <summary>
/// A currency with its rate (Koers, the value of one unit in the reference currency) and the
/// factor (KoersFactor) that converts an amount in it to the base currency of the list it is in.
/// </summary>
public class BValutaDeco : IValuta
{
    private BewaarItemMutatieStatus m_MutatieStatus = BewaarItemMutatieStatus.Origineel;

    public BValutaDeco(int vltId, string aanduiding, double koers, string omschrijving, string teken, string datum)
    {
        _VltId = vltId;
        _Aanduiding = aanduiding ?? string.Empty;
        _Koers = koers;
        _Omschrijving = omschrijving ?? string.Empty;
        _Teken = teken ?? string.Empty;
        _Datum = datum ?? string.Empty;
        KoersFactor = 1.0;
    }

    public int _VltId { get; set; }

    public string _Aanduiding { get; set; }

    public double _Koers { get; set; }

    public string _Omschrijving { get; set; }

    public string _Teken { get; set; }

    public string _Datum { get; set; }

    /// <summary>Multiplying an amount in this currency by KoersFactor gives it in the base currency.</summary>
    public double KoersFactor { get; set; }

    public BewaarItemMutatieStatus GeefMutatieStatus(bool alleenWijzigingen)
    {
        if (!alleenWijzigingen && m_MutatieStatus == BewaarItemMutatieStatus.Origineel)
            return BewaarItemMutatieStatus.Gewijzigd;
        return m_MutatieStatus;
    }

    public void ZetMutatieStatus(BewaarItemMutatieStatus status)
    {
        m_MutatieStatus = status;
    }

    /// <summary>
    /// Factor that converts an amount in currency vanId into currency naarId, both looked up by
    /// id in the list; 1 when either is not found.
    /// </summary>
    public static double Omrekenfactor(IList<BValutaDeco>? vzl, int vanId, int naarId)
    {
        if (vanId == naarId || vzl == null) return 1.0;
        BValutaDeco? van = vzl.FirstOrDefault(v => v._VltId == vanId);
        BValutaDeco? naar = vzl.FirstOrDefault(v => v._VltId == naarId);
        if (van == null || naar == null || naar._Koers == 0) return 1.0;
        return van._Koers / naar._Koers;
    }

    public override string ToString() => _Aanduiding;
}
