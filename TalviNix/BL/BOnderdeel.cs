using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>
/// A part of a project in the quote comparison: code, line number, description, unit and quantity,
/// who drew it up, the purchase amount and the total, and whether quotes were asked for it.
/// </summary>
public class BOnderdeel : BBewaarItem
{
    public enum ESpecificatieGelezen
    {
        Nee,
        Ja
    }

    public BOnderdeel(int ondid, int prjid, string code, string rglnr, string omschrijving, string eenheid, double hvh,
        string opstellerNaam, double inkTksBedrag, bool offerteIndicatie, double calculatieTotaal)
    {
        _Ondid = ondid;
        _Prjid = prjid;
        _Code = code ?? string.Empty;
        _Rglnr = rglnr ?? string.Empty;
        _Omschrijving = omschrijving ?? string.Empty;
        _Eenheid = eenheid ?? string.Empty;
        _Hvh = hvh;
        _OpstellerNaam = opstellerNaam ?? string.Empty;
        _InkTksBedrag = inkTksBedrag;
        _OfferteIndicatie = offerteIndicatie;
        _CalculatieTotaal = calculatieTotaal;
    }

    public int _Ondid { get; set; }

    public int _Prjid { get; set; }

    public string _Code { get; set; }

    public string _Rglnr { get; set; }

    public string _Omschrijving { get; set; }

    public string _Eenheid { get; set; }

    public double _Hvh { get; set; }

    public string _OpstellerNaam { get; set; }

    public double _InkTksBedrag { get; set; }

    public bool _OfferteIndicatie { get; set; }

    public double _CalculatieTotaal { get; set; }

    /// <summary>Id of the lowest quote for this part (0 when there is none).</summary>
    public int _LaagsteOfferteId { get; set; }

    public ESpecificatieGelezen _SpecificatiesGelezen { get; set; }

    /// <summary>The quotes received for this part.</summary>
    public System.Collections.Generic.List<BOfferte> _Offertes { get; } = new();

    /// <summary>The lines of this part.</summary>
    public System.Collections.Generic.List<BOnderdeelSpec> _Specificaties { get; } = new();

    /// <summary>A new, empty part.</summary>
    public static BOnderdeel NieuwOnderdeel() => new(0, 0, string.Empty, string.Empty, string.Empty, string.Empty, 0.0, string.Empty, 0.0, false, 0.0);

    /// <summary>Orders the quotes from the lowest total up and marks the lowest.</summary>
    public void SorteerOffertes()
    {
        _Offertes.Sort((a, b) => a._Totaal.CompareTo(b._Totaal));
        for (int i = 0; i < _Offertes.Count; i++) _Offertes[i]._Laagste = i == 0;
        _LaagsteOfferteId = _Offertes.Count > 0 ? _Offertes[0]._Oftid : 0;
    }

    /// <summary>Forgets the lines read for this part (they are read again when needed).</summary>
    public void VeegOnderdeelSpecificaties()
    {
        _Specificaties.Clear();
        _SpecificatiesGelezen = ESpecificatieGelezen.Nee;
    }

    public bool _Nieuw => _MutatieStatus == BewaarItemMutatieStatus.Nieuw;

    public bool _Verwijderd => _MutatieStatus == BewaarItemMutatieStatus.Verwijderd;
}
