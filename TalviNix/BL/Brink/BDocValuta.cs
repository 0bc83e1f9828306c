using System.Collections.Generic;
using System.Linq;

namespace TalviNix.BL.Brink;

/// <summary>
/// A currency of an estimate. All currencies of one estimate share one list (_ValutaVzl); the
/// estimate's base currency computes the conversion factors of the others.
/// </summary>
public class BDocValuta : BValutaDeco
{
    public BDocValuta(IList<BValutaDeco> valutaVzl, int vltId, string aanduiding, double koers, string omschrijving, string teken, string datum)
        : base(vltId, aanduiding, koers, omschrijving, teken, datum)
    {
        _ValutaVzl = valutaVzl;
    }

    /// <summary>The currencies of the estimate this one belongs to.</summary>
    public IList<BValutaDeco> _ValutaVzl { get; set; }

    /// <summary>
    /// Makes a currency and adds it to the list (a new list when none is given).
    /// </summary>
    public static BDocValuta MaakValuta(IList<BValutaDeco>? valutaVzl, int vltId, string aanduiding, double koers, string omschrijving, string teken, string datum)
    {
        valutaVzl ??= new List<BValutaDeco>();
        var valuta = new BDocValuta(valutaVzl, vltId, aanduiding, koers, omschrijving, teken, datum);
        BValutaDeco? bestaand = valutaVzl.FirstOrDefault(v => v._Aanduiding == valuta._Aanduiding);
        if (bestaand != null) valutaVzl.Remove(bestaand);
        valutaVzl.Add(valuta);
        return valuta;
    }

    /// <summary>
    /// Sets KoersFactor of every currency in the list relative to this (base) currency.
    /// </summary>
    public void BerekenKoersFactoren()
    {
        foreach (BValutaDeco valuta in _ValutaVzl)
            valuta.KoersFactor = _Koers == 0 ? 1.0 : valuta._Koers / _Koers;
        KoersFactor = 1.0;
    }

    public BValutaDeco? GeefValutaMetId(int vltId) => _ValutaVzl.FirstOrDefault(v => v._VltId == vltId);

    /// <summary>
    /// De valuta van de lijst als tabel, met het bedrag (in basisValuta) per valuta omgerekend.
    /// </summary>
    public BValutaTabel GeefValutaTabel(bool alleenLezen, IBegroting? begroting, EViewKey viewNr, BValutaDeco basisValuta, double bedragInBasisvaluta) =>
        new(_ValutaVzl, alleenLezen, begroting, viewNr, basisValuta, bedragInBasisvaluta);
}
