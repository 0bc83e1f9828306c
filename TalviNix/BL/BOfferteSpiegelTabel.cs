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
public class BOfferteSpiegelTabel : TalviNix.Interfaces.IFCTabel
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
        LeesSpecificaties();
    }

    /// <summary>A part not read yet takes its lines and quotes from the overview (lines in their order).</summary>
    private void LeesSpecificaties()
    {
        if (m_Onderdeel == null || m_Overzicht == null || m_Onderdeel._SpecificatiesGelezen == BOnderdeel.ESpecificatieGelezen.Ja) return;
        m_Onderdeel._Specificaties.Clear();
        m_Onderdeel._Specificaties.AddRange(m_Overzicht._OnderdeelSpecVzl.Where(s => s._Ondid == m_Onderdeel._Ondid).OrderBy(s => s._Rglnr));
        m_Onderdeel._Offertes.Clear();
        m_Onderdeel._Offertes.AddRange(m_Overzicht._OfferteVzl.Where(o => o._Ondid == m_Onderdeel._Ondid));
        m_Onderdeel._SpecificatiesGelezen = BOnderdeel.ESpecificatieGelezen.Ja;
    }

    /// <summary>
    /// The layout of the mirror: the base columns of the given layout followed by a price and a
    /// total column for each quote (each like the layout's first quote column of its kind, if any).
    /// </summary>
    public BTabelOpmaak MaakSpiegelOpmaak(BTabelOpmaak opmaak) => MaakSpiegelOpmaak(opmaak, 0, GeefAantalOffertes() - 1);

    /// <summary>As MaakSpiegelOpmaak, with the quotes from index van up to and including tot only.</summary>
    public BTabelOpmaak MaakSpiegelOpmaak(BTabelOpmaak opmaak, int van, int tot)
    {
        var spiegel = new BTabelOpmaak(opmaak);
        for (int i = spiegel.AantalKolommen() - 1; i >= 0; i--)
        {
            if (spiegel.GeefKolom(i)!._TabelKolomNr >= c_AantalBasisKolommen) spiegel.KolomVerwijderen(i);
        }
        tot = Math.Min(tot, GeefAantalOffertes() - 1);
        for (int o = Math.Max(van, 0); o <= tot; o++)
        {
            for (int k = 0; k < 2; k++)
            {
                int kolomNr = c_AantalBasisKolommen + 2 * o + k;
                BOpmaakKolom? voorbeeld = opmaak.FindKolom(c_AantalBasisKolommen + k);
                if (voorbeeld != null)
                    spiegel.KolomToevoegen(new BOpmaakKolom(voorbeeld) { _TabelKolomNr = kolomNr, _Naam = KolomNaam(kolomNr) });
                else
                    spiegel.MaakOpmaakKolom(kolomNr, -1, KolomDatatype(kolomNr), KolomNaam(kolomNr), BOpmaakKolom.c_StandaardBreedte);
            }
        }
        return spiegel;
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

    public TalviNix.Interfaces.SDatatype KolomDatatype(int kolomNr) => kolomNr switch
    {
        (int)EBasisKolom.Code or (int)EBasisKolom.Regelnummer or (int)EBasisKolom.Omschrijving or (int)EBasisKolom.Eenheid => new(TalviNix.Interfaces.EDatatype.Tekst),
        (int)EBasisKolom.Hoeveelheid => new(TalviNix.Interfaces.EDatatype.Double),
        _ => new(TalviNix.Interfaces.EDatatype.Double, 0, TalviNix.Interfaces.EDoubleType.Currency)
    };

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
    public bool KolomWijzigbaar(int kolomNr) => !AlleenLezen() && (kolomNr is (int)EBasisKolom.Code or (int)EBasisKolom.Omschrijving
        or (int)EBasisKolom.Hoeveelheid or (int)EBasisKolom.Eenheid or (int)EBasisKolom.Prijs
        || kolomNr >= c_AantalBasisKolommen && (kolomNr - c_AantalBasisKolommen) % 2 == 0);

    public bool VeldString(int kolomNr, int rijNr, string waarde)
    {
        var regels = Regels;
        if (!KolomWijzigbaar(kolomNr) || rijNr < 0 || rijNr >= regels.Count) return false;
        switch (kolomNr)
        {
            case (int)EBasisKolom.Code: regels[rijNr]._Code = waarde ?? string.Empty; break;
            case (int)EBasisKolom.Omschrijving: regels[rijNr]._Omschrijving = waarde ?? string.Empty; break;
            case (int)EBasisKolom.Eenheid: regels[rijNr]._Eenheid = waarde ?? string.Empty; break;
            default:
                return double.TryParse(waarde, NumberStyles.Any, CultureInfo.CurrentCulture, out double d) && VeldDouble(kolomNr, rijNr, d);
        }
        regels[rijNr].OpslaanAlsGewijzigd();
        m_Gewijzigd = true;
        return true;
    }

    /// <summary>Enters a quote's price for a line (a new quote specification when it had none); the quote's total follows.</summary>
    public bool VeldDouble(int kolomNr, int rijNr, double waarde)
    {
        var regels = Regels;
        if (kolomNr is (int)EBasisKolom.Hoeveelheid or (int)EBasisKolom.Prijs && KolomWijzigbaar(kolomNr) && rijNr >= 0 && rijNr < regels.Count)
        {
            if (kolomNr == (int)EBasisKolom.Hoeveelheid) regels[rijNr]._Hvh = waarde;
            else regels[rijNr]._Prijs = waarde;
            regels[rijNr].OpslaanAlsGewijzigd();
            foreach (var o in Offertes) o._Totaal = regels.Sum(l => (GeefOfferteSpec(o, l)?._Prijs ?? 0.0) * l._Hvh);
            m_Gewijzigd = true;
            return true;
        }
        var offerte = GeefOfferte(kolomNr);
        if (!KolomWijzigbaar(kolomNr) || offerte == null || rijNr < 0 || rijNr >= regels.Count || m_Overzicht == null) return false;
        var r = regels[rijNr];
        var spec = GeefOfferteSpec(offerte, r);
        if (spec == null)
        {
            spec = new BOfferteSpec(NieuwId(m_Overzicht._OfferteSpecVzl.Select(x => x._Ofsid)), r._Onsid, offerte._Oftid, waarde, true, false, string.Empty);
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

    /// <summary>Every row counts as changed (the grid draws them all again).</summary>
    public void GewijzigdeRijen(TalviNix.Interfaces.GewijzigdeRijDlgte dlgte, ref int viewVersie)
    {
        int rijNr = AantalRijen();
        while (--rijNr >= 0)
        {
            dlgte(rijNr);
        }
    }

    public bool RijToevoegen(int rijNr) => RijToevoegen(rijNr, false);

    /// <summary>An empty line of the part before or after the row; the lines are numbered again in their order.</summary>
    public bool RijToevoegen(int rijNr, bool ervoor)
    {
        if (AlleenLezen() || m_Overzicht == null) return false;
        var regels = Regels;
        var nieuw = new BOnderdeelSpec(NieuwId(m_Overzicht._OnderdeelSpecVzl.Select(x => x._Onsid)), m_Onderdeel!._Ondid, string.Empty, 0, 0.0, string.Empty, 0.0, ' ',
            string.Empty, 0, 0, 0, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
        int index = rijNr < 0 || rijNr >= regels.Count ? regels.Count : rijNr + (ervoor ? 0 : 1);
        regels.Insert(index, nieuw);
        m_Overzicht._OnderdeelSpecVzl.Toevoegen(nieuw);
        m_Onderdeel._Specificaties.Insert(index < regels.Count - 1 ? m_Onderdeel._Specificaties.IndexOf(regels[index + 1]) : m_Onderdeel._Specificaties.Count, nieuw);
        for (int i = 0; i < regels.Count; i++)
        {
            if (regels[i]._Rglnr != i + 1)
            {
                regels[i]._Rglnr = i + 1;
                regels[i].OpslaanAlsGewijzigd();
            }
        }
        m_Gewijzigd = true;
        return true;
    }

    /// <summary>A new id below every id in use (new items have negative ids until they are stored).</summary>
    private static int NieuwId(IEnumerable<int> ids) => Math.Min(0, ids.DefaultIfEmpty(0).Min()) - 1;

    public BOnderdeelSpec? GeefRegel(int rijNr)
    {
        var regels = Regels;
        return rijNr >= 0 && rijNr < regels.Count ? regels[rijNr] : null;
    }

    /// <summary>The price of a quote for a line (the quote of the column), null when it gives none.</summary>
    public BOfferteSpec? GeefOfferteSpec(int kolomNr, int rijNr)
    {
        var offerte = GeefOfferte(kolomNr);
        var regel = GeefRegel(rijNr);
        return offerte == null || regel == null ? null : GeefOfferteSpec(offerte, regel);
    }

    /// <summary>A new quote of the part, dated now, without prices yet.</summary>
    public BOfferte? OfferteToevoegen(string naam)
    {
        if (AlleenLezen() || m_Overzicht == null) return null;
        var offerte = new BOfferte(NieuwId(m_Overzicht._OfferteVzl.Select(x => x._Oftid)), DateTime.Now, naam, string.Empty, m_Onderdeel!._Ondid, 0.0);
        m_Overzicht._OfferteVzl.Toevoegen(offerte);
        m_Onderdeel._Offertes.Add(offerte);
        m_Onderdeel._OfferteIndicatie = true;
        m_Onderdeel.OpslaanAlsGewijzigd();
        m_Gewijzigd = true;
        return offerte;
    }

    /// <summary>The quote of the column lapses: it and its prices are removed when the overview is written.</summary>
    public bool OfferteVerwijderen(int kolomNr)
    {
        var offerte = GeefOfferte(kolomNr);
        if (AlleenLezen() || offerte == null || m_Overzicht == null) return false;
        offerte.ZetMutatieStatus(BewaarItemMutatieStatus.Verwijderd);
        foreach (var spec in m_Overzicht._OfferteSpecVzl.Where(s => s._Oftid == offerte._Oftid))
            spec.ZetMutatieStatus(BewaarItemMutatieStatus.Verwijderd);
        if (m_Onderdeel!._LaagsteOfferteId == offerte._Oftid) m_Onderdeel._LaagsteOfferteId = 0;
        m_Onderdeel._OfferteIndicatie = Offertes.Count > 0;
        m_Onderdeel.OpslaanAlsGewijzigd();
        m_Gewijzigd = true;
        return true;
    }

    /// <summary>The quote of the column becomes the preferred one of the part.</summary>
    public bool ZetVoorkeur(int kolomNr)
    {
        var offerte = GeefOfferte(kolomNr);
        if (AlleenLezen() || offerte == null) return false;
        foreach (var o in Offertes) o._Laagste = o == offerte;
        m_Onderdeel!._LaagsteOfferteId = offerte._Oftid;
        m_Onderdeel.OpslaanAlsGewijzigd();
        m_Gewijzigd = true;
        return true;
    }

    /// <summary>Sets the control code of a line (how it is printed).</summary>
    public bool ZetStuurcode(int rijNr, char stuurcode)
    {
        var regel = GeefRegel(rijNr);
        if (AlleenLezen() || regel == null) return false;
        regel._Stuurcode = stuurcode;
        regel.OpslaanAlsGewijzigd();
        m_Gewijzigd = true;
        return true;
    }

    /// <summary>Marks the line of the row removed (it is deleted when the overview is written).</summary>
    public bool RijVerwijderen(int rijNr)
    {
        var regels = Regels;
        if (AlleenLezen() || rijNr < 0 || rijNr >= regels.Count) return false;
        regels[rijNr].ZetMutatieStatus(BewaarItemMutatieStatus.Verwijderd);
        m_Gewijzigd = true;
        return true;
    }

    #endregion
}
