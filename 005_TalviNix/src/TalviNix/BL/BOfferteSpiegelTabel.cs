using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>
/// The quote mirror of one part: one row per specification line of the part, the base columns of
/// the line (code, description, quantity, unit, calculated price and total) followed by two
/// columns per quote (its price and total for the line), from the quote specifications of the
/// shared quote overview.
/// </summary>
public class BOfferteSpiegelTabel
{
    public enum EBasisKolom
    {
        Code = 0,
        Regelnummer = 1,
        Omschrijving = 2,
        Hoeveelheid = 3,
        Eenheid = 4,
        Prijs = 5,
        Totaal = 6
    }

    /// <summary>The number of base columns (before the quote columns).</summary>
    public const int c_AantalBasisKolommen = (int)EBasisKolom.Totaal + 1;

    private readonly BOnderdeel? m_Onderdeel;
    private readonly IOfferteOverzicht? m_Overzicht;
    private bool m_Gewijzigd;

    public BOfferteSpiegelTabel(BOnderdeel? onderdeel, IOfferteOverzicht? overzicht)
    {
        m_Onderdeel = onderdeel;
        m_Overzicht = overzicht ?? TalviNix.DependencyConfiguration.IoC.ServiceProvider?.GetService(typeof(IOfferteOverzicht)) as IOfferteOverzicht;
    }

    public static BOfferteSpiegelTabel VoorbeeldTabel() => new(null, null);

    /// <summary>The number of base columns a layout shows (the columns before the first quote column).</summary>
    public static int GeefAantalBasisOfferteKolommen(BTabelOpmaak opmaak)
    {
        int aantal = 0;
        for (int i = 0; i < opmaak.AantalKolommen(); i++)
            if (opmaak.GeefKolom(i)._TabelKolomNr < c_AantalBasisKolommen) aantal++;
        return aantal;
    }

    public BOnderdeel? GeefOnderdeel() => m_Onderdeel;

    private List<BOnderdeelSpec> Regels => m_Onderdeel?._Specificaties.Where(s => s._MutatieStatus != BewaarItemMutatieStatus.Verwijderd).ToList() ?? new List<BOnderdeelSpec>();

    private List<BOfferte> Offertes => m_Onderdeel?._Offertes.Where(o => o._MutatieStatus != BewaarItemMutatieStatus.Verwijderd).ToList() ?? new List<BOfferte>();

    public int GeefAantalOffertes() => Offertes.Count;

    public BOfferte? GeefOfferte(int kolomNr)
    {
        int i = (kolomNr - c_AantalBasisKolommen) / 2;
        var offertes = Offertes;
        return kolomNr >= c_AantalBasisKolommen && i < offertes.Count ? offertes[i] : null;
    }

    private BOfferteSpec? GeefOfferteSpec(BOfferte offerte, BOnderdeelSpec regel) =>
        m_Overzicht?._OfferteSpecVzl.FirstOrDefault(s => s._Oftid == offerte._Oftid && s._Onsid == regel._Onsid);

    public bool IsGewijzigd() => m_Gewijzigd;

    public void ZetOngewijzigd() => m_Gewijzigd = false;

    /// <summary>Marks the part's lines unchanged (nothing of them is written).</summary>
    public void ZetRijenOpOngewijzigd()
    {
        foreach (var r in Regels) r.ZetMutatieStatus(BewaarItemMutatieStatus.Origineel);
        m_Gewijzigd = false;
    }

    #region table

    public string TabelSoort() => "OFS";

    public string TabelNaam() => m_Onderdeel?._Code ?? "Offertespiegel";

    public int AantalKolommen() => c_AantalBasisKolommen + 2 * GeefAantalOffertes();

    public string KolomNaam(int kolomNr)
    {
        if (kolomNr < c_AantalBasisKolommen) return ((EBasisKolom)kolomNr).ToString();
        var offerte = GeefOfferte(kolomNr);
        return offerte == null ? string.Empty : offerte._Naam + ((kolomNr - c_AantalBasisKolommen) % 2 == 0 ? " prijs" : " totaal");
    }

    public int KolomIndex(string kolomNaam)
    {
        for (int i = 0; i < AantalKolommen(); i++)
            if (string.Equals(KolomNaam(i), kolomNaam, StringComparison.OrdinalIgnoreCase)) return i;
        return -1;
    }

    public bool KolomVergelijkbaar(int kolomNr) => false;

    public int AantalRijen() => Regels.Count;

    public char[] RijSoorten() => new[] { 'S' };

    public char RijSoort(int rijNr) => 'S';

    public string RijSoortNaam(char rijSoort) => "Specificatie";

    public string VeldString(int kolomNr, int rijNr)
    {
        var regels = Regels;
        if (rijNr < 0 || rijNr >= regels.Count) return string.Empty;
        var r = regels[rijNr];
        switch (kolomNr)
        {
            case (int)EBasisKolom.Code: return r._Code;
            case (int)EBasisKolom.Regelnummer: return r._Rglnr.ToString(CultureInfo.CurrentCulture);
            case (int)EBasisKolom.Omschrijving: return r._Omschrijving;
            case (int)EBasisKolom.Eenheid: return r._Eenheid;
        }
        double d = VeldDouble(kolomNr, rijNr, out bool geen);
        return geen ? string.Empty : d.ToString("0.##", CultureInfo.CurrentCulture);
    }

    public double VeldDouble(int kolomNr, int rijNr, out bool geenWaarde)
    {
        var regels = Regels;
        geenWaarde = rijNr < 0 || rijNr >= regels.Count;
        if (geenWaarde) return 0.0;
        var r = regels[rijNr];
        switch (kolomNr)
        {
            case (int)EBasisKolom.Hoeveelheid: return r._Hvh;
            case (int)EBasisKolom.Prijs: return r._Prijs;
            case (int)EBasisKolom.Totaal: return r._Prijs * r._Hvh;
        }
        var offerte = GeefOfferte(kolomNr);
        var spec = offerte == null ? null : GeefOfferteSpec(offerte, r);
        if (spec == null)
        {
            geenWaarde = true;
            return 0.0;
        }
        return (kolomNr - c_AantalBasisKolommen) % 2 == 0 ? spec._Prijs : spec._Prijs * r._Hvh;
    }

    public int VeldInteger(int kolomNr, int rijNr, out bool geenWaarde) => (int)Math.Round(VeldDouble(kolomNr, rijNr, out geenWaarde));

    public bool VeldBoolean(int kolomNr, int rijNr) => VeldDouble(kolomNr, rijNr, out _) != 0;

    public DateTime VeldDatum(int kolomNr, int rijNr, out bool geenWaarde)
    {
        geenWaarde = true;
        return DateTime.MinValue;
    }

    public bool AlleenLezen() => m_Onderdeel == null;

    /// <summary>Only the prices of the quotes are entered here (the even quote columns).</summary>
    public bool KolomWijzigbaar(int kolomNr) => !AlleenLezen() && kolomNr >= c_AantalBasisKolommen && (kolomNr - c_AantalBasisKolommen) % 2 == 0;

    public bool VeldString(int kolomNr, int rijNr, string waarde) =>
        double.TryParse(waarde, NumberStyles.Any, CultureInfo.CurrentCulture, out double d) && VeldDouble(kolomNr, rijNr, d);

    /// <summary>Enters a quote's price for a line (a new quote specification when it had none); the quote's total follows.</summary>
    public bool VeldDouble(int kolomNr, int rijNr, double waarde)
    {
        var regels = Regels;
        var offerte = GeefOfferte(kolomNr);
        if (!KolomWijzigbaar(kolomNr) || offerte == null || rijNr < 0 || rijNr >= regels.Count || m_Overzicht == null) return false;
        var r = regels[rijNr];
        var spec = GeefOfferteSpec(offerte, r);
        if (spec == null)
        {
            spec = new BOfferteSpec(0, r._Onsid, offerte._Oftid, waarde, true, false, string.Empty);
            spec.ZetMutatieStatus(BewaarItemMutatieStatus.Nieuw);
            m_Overzicht._OfferteSpecVzl.Toevoegen(spec);
        }
        else
        {
            spec._Prijs = waarde;
            spec._Ingevoerd = true;
            if (spec._MutatieStatus == BewaarItemMutatieStatus.Origineel) spec.ZetMutatieStatus(BewaarItemMutatieStatus.Gewijzigd);
        }
        offerte._Totaal = regels.Sum(l => (GeefOfferteSpec(offerte, l)?._Prijs ?? 0.0) * l._Hvh);
        if (offerte._MutatieStatus == BewaarItemMutatieStatus.Origineel) offerte.ZetMutatieStatus(BewaarItemMutatieStatus.Gewijzigd);
        m_Gewijzigd = true;
        return true;
    }

    public bool VeldInteger(int kolomNr, int rijNr, int waarde) => VeldDouble(kolomNr, rijNr, waarde);

    public bool VeldBoolean(int kolomNr, int rijNr, bool waarde) => VeldDouble(kolomNr, rijNr, waarde ? 1 : 0);

    public bool VeldDatum(int kolomNr, int rijNr, DateTime waarde) => false;

    #endregion
}
