/*
 * Shows the parts of the shared quote overview as a grid table, one row per part that is not
 * removed. The rows are a snapshot list that VulRegelLijst rebuilds after each add or remove, so
 * row numbers always refer to that snapshot. Quote columns count and compare the part's quotes,
 * found in the overview's quote list or, without an overview, in the part's own list. Edits write
 * straight into the part and mark it changed. A table built without an overview is empty and
 * read-only.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace TalviNix.BL;

/// <summary>
/// The quote overview of a project as a table: one row per part (BOnderdeel) of the shared quote
/// overview, with its calculation total and the lowest of its quotes.
/// </summary>
public class BOfferteOverzichtTabel : TalviNix.Interfaces.IFCTabel
{
    /// <summary>
    /// Column numbers are these values; AantalKolommen counts on OfferteIndicatie being the last.
    /// </summary>
    public enum EKolom
    {
        Code = 0,
        Regelnummer = 1,
        Omschrijving = 2,
        Eenheid = 3,
        Hoeveelheid = 4,
        Opsteller = 5,
        InkoopTekstBedrag = 6,
        CalculatieTotaal = 7,
        AantalOffertes = 8,
        LaagsteOfferte = 9,
        LaagsteTotaal = 10,
        Verschil = 11,
        OfferteIndicatie = 12
    }

    /// <summary>
    /// Null for the example table, which makes the table read-only.
    /// </summary>
    private readonly IOfferteOverzicht? m_Overzicht;
    /// <summary>
    /// Snapshot of the shown parts; it must be filled again after parts are added or removed, or
    /// row numbers point to the wrong parts.
    /// </summary>
    private readonly List<BOnderdeel> m_Regels = new();
    /// <summary>
    /// Records edits made through this table; IsGewijzigd also asks the overview itself.
    /// </summary>
    private bool m_Gewijzigd;

    /// <summary>The table of the shared quote overview (from the service collection).</summary>
    public BOfferteOverzichtTabel() : this(TalviNix.DependencyConfiguration.IoC.ServiceProvider?.GetService(typeof(IOfferteOverzicht)) as IOfferteOverzicht)
    {
    }

    /// <summary>
    /// The rows are read at once, so the overview must already hold its parts.
    /// </summary>
    public BOfferteOverzichtTabel(IOfferteOverzicht? overzicht)
    {
        m_Overzicht = overzicht;
        VulRegelLijst();
    }

    /// <summary>
    /// The cast picks the overview constructor; the result has no rows and is read-only.
    /// </summary>
    public static BOfferteOverzichtTabel VoorbeeldTabel() => new((IOfferteOverzicht?)null);

    /// <summary>Takes the parts of the overview again (not the removed ones), in their order.</summary>
    public void VulRegelLijst()
    {
        m_Regels.Clear();
        // Keeps the overview's order, so row n is the n-th part not marked removed.
        if (m_Overzicht != null) m_Regels.AddRange(m_Overzicht._OnderdeelVzl.Where(o => !o._Verwijderd));
    }

    /// <summary>
    /// Any row outside the snapshot gives null, which every field method turns into an empty or
    /// refused value.
    /// </summary>
    public BOnderdeel? GeefOnderdeel(int rijNr) => rijNr >= 0 && rijNr < m_Regels.Count ? m_Regels[rijNr] : null;

    /// <summary>
    /// -1 when the part is not among the shown rows.
    /// </summary>
    public int GeefRijNummer(BOnderdeel onderdeel) => m_Regels.IndexOf(onderdeel);

    public bool IsGewijzigd() => m_Gewijzigd || (m_Overzicht?.IsGewijzigd() ?? false);

    public void ZetGewijzigd() => m_Gewijzigd = true;

    public void ZetOngewijzigd() => m_Gewijzigd = false;

    /// <summary>The quotes of a part in the overview (the part's own list only holds them once the part is shown).</summary>
    private IEnumerable<BOfferte> Offertes(BOnderdeel o) =>
        (m_Overzicht == null ? o._Offertes : m_Overzicht._OfferteVzl.Where(f => f._Ondid == o._Ondid)).Where(f => f._MutatieStatus != TalviNix.BL.Brink.BewaarItemMutatieStatus.Verwijderd);

    /// <summary>
    /// Quotes with a zero total are skipped. Example: totals 0, 1200 and 950 make 950 the lowest;
    /// with only zero totals there is none.
    /// </summary>
    private BOfferte? Laagste(BOnderdeel o) => Offertes(o).Where(f => f._Totaal != 0).OrderBy(f => f._Totaal).FirstOrDefault();

    #region table

    public string TabelSoort() => "OFV";

    public string TabelNaam() => "Offerteoverzicht";

    public int AantalKolommen() => (int)EKolom.OfferteIndicatie + 1;

    public string KolomNaam(int kolomNr) => ((EKolom)kolomNr).ToString();

    public int KolomIndex(string kolomNaam) => Enum.TryParse(kolomNaam, true, out EKolom k) ? (int)k : -1;

    /// <summary>
    /// The default covers InkoopTekstBedrag, CalculatieTotaal, LaagsteTotaal and Verschil, all
    /// shown as currency.
    /// </summary>
    public TalviNix.Interfaces.SDatatype KolomDatatype(int kolomNr) => (EKolom)kolomNr switch
    {
        EKolom.Code or EKolom.Regelnummer or EKolom.Omschrijving or EKolom.Eenheid or EKolom.Opsteller or EKolom.LaagsteOfferte => new(TalviNix.Interfaces.EDatatype.Tekst),
        EKolom.AantalOffertes => new(TalviNix.Interfaces.EDatatype.Integer),
        EKolom.OfferteIndicatie => new(TalviNix.Interfaces.EDatatype.Boolean),
        EKolom.Hoeveelheid => new(TalviNix.Interfaces.EDatatype.Double),
        _ => new(TalviNix.Interfaces.EDatatype.Double, 0, TalviNix.Interfaces.EDoubleType.Currency)
    };

    public bool KolomVergelijkbaar(int kolomNr) => false;

    public int AantalRijen() => m_Regels.Count;

    public char[] RijSoorten() => new[] { 'O' };

    public char RijSoort(int rijNr) => 'O';

    public string RijSoortNaam(char rijSoort) => "Onderdeel";

    /// <summary>
    /// Text columns come straight from the part. Numbers come from VeldDouble with at most two
    /// decimals in the current culture, e.g. 1234.5 gives "1234.5", and a field without a value
    /// gives "".
    /// </summary>
    public string VeldString(int kolomNr, int rijNr)
    {
        var o = GeefOnderdeel(rijNr);
        if (o == null) return string.Empty;
        switch ((EKolom)kolomNr)
        {
            case EKolom.Code: return o._Code;
            case EKolom.Regelnummer: return o._Rglnr;
            case EKolom.Omschrijving: return o._Omschrijving;
            case EKolom.Eenheid: return o._Eenheid;
            case EKolom.Opsteller: return o._OpstellerNaam;
            case EKolom.LaagsteOfferte: return Laagste(o)?._Naam ?? string.Empty;
        }
        double d = VeldDouble(kolomNr, rijNr, out bool geen);
        return geen ? string.Empty : d.ToString("0.##", CultureInfo.CurrentCulture);
    }

    public double VeldDouble(int kolomNr, int rijNr, out bool geenWaarde)
    {
        var o = GeefOnderdeel(rijNr);
        geenWaarde = o == null;
        if (o == null) return 0.0;
        var laagste = Laagste(o);
        switch ((EKolom)kolomNr)
        {
            case EKolom.Hoeveelheid: return o._Hvh;
            case EKolom.InkoopTekstBedrag: return o._InkTksBedrag;
            case EKolom.CalculatieTotaal: return o._CalculatieTotaal;
            // Counts the quotes that are not removed, including those with a zero total.
            case EKolom.AantalOffertes: return Offertes(o).Count();
            case EKolom.LaagsteTotaal:
                geenWaarde = laagste == null;
                return laagste?._Totaal ?? 0.0;
            case EKolom.Verschil:
                geenWaarde = laagste == null;
                // Negative when the lowest quote is below the calculation. Example: lowest 950
                // against a total of 1000 gives -50.
                return laagste == null ? 0.0 : laagste._Totaal - o._CalculatieTotaal;
            case EKolom.OfferteIndicatie: return o._OfferteIndicatie ? 1 : 0;
            default:
                // Text columns and unknown numbers have no numeric value.
                geenWaarde = true;
                return 0.0;
        }
    }

    /// <summary>
    /// Rounds half to even, so 2.5 gives 2 and 3.5 gives 4.
    /// </summary>
    public int VeldInteger(int kolomNr, int rijNr, out bool geenWaarde) => (int)Math.Round(VeldDouble(kolomNr, rijNr, out geenWaarde));

    public bool VeldBoolean(int kolomNr, int rijNr) => VeldDouble(kolomNr, rijNr, out _) != 0;

    public DateTime VeldDatum(int kolomNr, int rijNr, out bool geenWaarde)
    {
        geenWaarde = true;
        return DateTime.MinValue;
    }

    /// <summary>
    /// Read-only exactly when there is no overview; RijToevoegen counts on this to use m_Overzicht.
    /// </summary>
    public bool AlleenLezen() => m_Overzicht == null;

    public bool KolomWijzigbaar(int kolomNr) =>
        !AlleenLezen() && (EKolom)kolomNr is EKolom.Code or EKolom.Regelnummer or EKolom.Omschrijving or EKolom.Eenheid
            or EKolom.Hoeveelheid or EKolom.Opsteller or EKolom.InkoopTekstBedrag or EKolom.CalculatieTotaal or EKolom.OfferteIndicatie;

    /// <summary>
    /// Text columns are set directly. Numeric columns parse the text in the current culture and go
    /// through VeldDouble, which marks the change itself, so text that does not parse returns false
    /// and changes nothing.
    /// </summary>
    public bool VeldString(int kolomNr, int rijNr, string waarde)
    {
        var o = GeefOnderdeel(rijNr);
        if (o == null || !KolomWijzigbaar(kolomNr)) return false;
        // Keeps a null from being stored in a text field.
        waarde ??= string.Empty;
        switch ((EKolom)kolomNr)
        {
            case EKolom.Code: o._Code = waarde; break;
            case EKolom.Regelnummer: o._Rglnr = waarde; break;
            case EKolom.Omschrijving: o._Omschrijving = waarde; break;
            case EKolom.Eenheid: o._Eenheid = waarde; break;
            case EKolom.Opsteller: o._OpstellerNaam = waarde; break;
            default:
                return double.TryParse(waarde, NumberStyles.Any, CultureInfo.CurrentCulture, out double d) && VeldDouble(kolomNr, rijNr, d);
        }
        Gewijzigd(o);
        return true;
    }

    /// <summary>
    /// Only numeric columns are handled here; a writable text column falls to the default and is
    /// refused.
    /// </summary>
    public bool VeldDouble(int kolomNr, int rijNr, double waarde)
    {
        var o = GeefOnderdeel(rijNr);
        if (o == null || !KolomWijzigbaar(kolomNr)) return false;
        switch ((EKolom)kolomNr)
        {
            case EKolom.Hoeveelheid: o._Hvh = waarde; break;
            case EKolom.InkoopTekstBedrag: o._InkTksBedrag = waarde; break;
            case EKolom.CalculatieTotaal: o._CalculatieTotaal = waarde; break;
            // Any non-zero value sets the indication, so 2 gives true.
            case EKolom.OfferteIndicatie: o._OfferteIndicatie = waarde != 0; break;
            default: return false;
        }
        Gewijzigd(o);
        return true;
    }

    public bool VeldInteger(int kolomNr, int rijNr, int waarde) => VeldDouble(kolomNr, rijNr, waarde);

    public bool VeldBoolean(int kolomNr, int rijNr, bool waarde) => VeldDouble(kolomNr, rijNr, waarde ? 1 : 0);

    public bool VeldDatum(int kolomNr, int rijNr, DateTime waarde) => false;

    /// <summary>Every row counts as changed (the grid draws them all again).</summary>
    public void GewijzigdeRijen(TalviNix.Interfaces.GewijzigdeRijDlgte dlgte, ref int viewVersie)
    {
        // Reports rows from the last to the first; viewVersie is never read or changed.
        int rijNr = AantalRijen();
        while (--rijNr >= 0)
        {
            dlgte(rijNr);
        }
    }

    /// <summary>A new part at the row (after it unless ervoor), as the overview adds it.</summary>
    public bool RijToevoegen(int rijNr) => RijToevoegen(rijNr, false);

    /// <summary>
    /// A row outside the snapshot leaves bij null, so the new part goes to the end of the overview.
    /// </summary>
    public bool RijToevoegen(int rijNr, bool ervoor)
    {
        if (AlleenLezen()) return false;
        var nieuw = BOnderdeel.NieuwOnderdeel();
        // m_Overzicht is not null here, because AlleenLezen returned false.
        m_Overzicht!.Toevoegen(nieuw, GeefOnderdeel(rijNr), ervoor);
        // Refills the snapshot so the new part and the renumbered rows show at their places.
        VulRegelLijst();
        m_Gewijzigd = true;
        return true;
    }

    /// <summary>Marks the part of the row removed (it is deleted when the overview is written).</summary>
    public bool RijVerwijderen(int rijNr)
    {
        var o = GeefOnderdeel(rijNr);
        if (o == null || AlleenLezen()) return false;
        // The part stays in the overview with the removed status; refilling the snapshot makes the
        // rows follow that status.
        o.ZetMutatieStatus(TalviNix.BL.Brink.BewaarItemMutatieStatus.Verwijderd);
        VulRegelLijst();
        m_Gewijzigd = true;
        return true;
    }

    private void Gewijzigd(BOnderdeel o)
    {
        // Only an Origineel part becomes Gewijzigd, so the status of a new or removed part is
        // kept.
        if (o._MutatieStatus == TalviNix.BL.Brink.BewaarItemMutatieStatus.Origineel) o.ZetMutatieStatus(TalviNix.BL.Brink.BewaarItemMutatieStatus.Gewijzigd);
        m_Gewijzigd = true;
    }

    #endregion
}
