using System;
using System.Collections.Generic;
using System.Linq;
using TalviNix.Interfaces;

namespace TalviNix.BL.Brink;

/// <summary>
/// Valuta als tabel: per valuta de aanduiding, de omschrijving, het teken, de koers, de datum van de
/// koers en een bedrag (gegeven in de basisvaluta) omgerekend naar die valuta. Hoort de tabel bij een
/// begroting, dan is dat bedrag het nettototaal van de begroting en kan een valuta die de begroting
/// gebruikt niet verwijderd worden.
/// </summary>
public class BValutaTabel : IFCTabel, IROTabel, ITabelValutaPerRegel
{
    // Kolommen.
    private const int c_Aanduiding = 0;
    private const int c_Omschrijving = 1;
    private const int c_Teken = 2;
    private const int c_Koers = 3;
    private const int c_Datum = 4;
    private const int c_Bedrag = 5;

    private const string c_TabelSoort = "vlt";

    private readonly IList<BValutaDeco> m_ValutaVzl;
    private readonly bool m_AlleenLezen;
    private readonly IBegroting? m_Begroting;
    private readonly double m_BedragInBasisvaluta;
    private bool m_Gewijzigd;

    public BValutaTabel(IList<BValutaDeco> valutaVzl, bool alleenLezen, IBegroting? begroting, EViewKey viewNr, BValutaDeco? basisValuta, double bedragInBasisvaluta)
    {
        m_ValutaVzl = valutaVzl;
        m_AlleenLezen = alleenLezen;
        m_Begroting = begroting;
        _ViewNr = viewNr;
        BasisValuta = basisValuta;
        m_BedragInBasisvaluta = bedragInBasisvaluta;
    }

    /// <summary>Het venster waarin de tabel getoond wordt.</summary>
    public EViewKey _ViewNr { get; set; }

    /// <summary>
    /// De valuta waarin het bedrag gegeven is; zonder basisvaluta blijft de bedragkolom leeg.
    /// </summary>
    public BValutaDeco? BasisValuta { get; set; }

    /// <summary>
    /// Gemeld met het id van de valuta waarvan de koers gewijzigd is, zodat de kosten in die valuta
    /// herberekend kunnen worden.
    /// </summary>
    public Action<int>? _ValutaGewijzigdDlgte { get; set; }

    /// <summary>De valuta van de tabel.</summary>
    public IList<BValutaDeco> _ValutaVzl => m_ValutaVzl;

    /// <summary>Een tabel met twee valuta, om een opmaak te kunnen tonen.</summary>
    public static BValutaTabel VoorbeeldTabel()
    {
        BDocValuta euro = BDocValuta.MaakValuta(null, 0, "EUR", 1.0, "Euro", "€", "20020101");
        BDocValuta.MaakValuta(euro._ValutaVzl, 1, "USD", 0.9, "Dollar", "$", "20020101");
        euro.BerekenKoersFactoren();
        return new BValutaTabel(euro._ValutaVzl, true, null, EViewKey.Geen, euro, 1000.0);
    }

    private BValutaDeco? Valuta(int rijNr) => rijNr >= 0 && rijNr < m_ValutaVzl.Count ? m_ValutaVzl[rijNr] : null;

    /// <summary>Het nettototaal van de begroting, of het gegeven bedrag zonder begroting.</summary>
    private double BedragInBasisvaluta => m_Begroting?._BgrNto.Waarde ?? m_BedragInBasisvaluta;

    #region IROTabel

    public string TabelSoort() => c_TabelSoort;

    public string TabelNaam() => string.Empty;

    public int AantalKolommen() => 6;

    public string KolomNaam(int kolomNr)
    {
        return kolomNr switch
        {
            c_Aanduiding => "Valuta",
            c_Omschrijving => "Omschrijving",
            c_Teken => "Teken",
            c_Koers => "Koers",
            c_Datum => "Datum",
            c_Bedrag => "Bedrag",
            _ => string.Empty
        };
    }

    public int KolomIndex(string kolomNaam)
    {
        int kolomNr = AantalKolommen();
        while (--kolomNr >= 0)
        {
            if (KolomNaam(kolomNr) == kolomNaam) return kolomNr;
        }
        return -1;
    }

    public SDatatype KolomDatatype(int kolomNr)
    {
        return kolomNr switch
        {
            c_Aanduiding or c_Teken => new SDatatype(EDatatype.Tekst, 5),
            c_Omschrijving => new SDatatype(EDatatype.Tekst, 50),
            c_Datum => new SDatatype(EDatatype.Tekst, 10),
            c_Koers or c_Bedrag => new SDatatype(EDatatype.Double),
            _ => new SDatatype(EDatatype.Onbekend)
        };
    }

    public bool KolomVergelijkbaar(int kolomNr) => false;

    public int AantalRijen() => m_ValutaVzl.Count;

    public char[] RijSoorten() => new[] { 'n' };

    public char RijSoort(int rijNr) => 'n';

    public string RijSoortNaam(char rijSoort) => string.Empty;

    public string VeldString(int kolomNr, int rijNr)
    {
        BValutaDeco? valuta = Valuta(rijNr);
        if (valuta == null)
        {
            return string.Empty;
        }
        return kolomNr switch
        {
            c_Aanduiding => valuta._Aanduiding,
            c_Omschrijving => valuta._Omschrijving,
            c_Teken => valuta._Teken,
            c_Datum => valuta._Datum,
            c_Koers or c_Bedrag => VeldDouble(kolomNr, rijNr, out bool geenWaarde) is double d && !geenWaarde ? d.ToString("N2") : string.Empty,
            _ => string.Empty
        };
    }

    public bool VeldBoolean(int kolomNr, int rijNr) => false;

    public int VeldInteger(int kolomNr, int rijNr, out bool geenWaarde)
    {
        double waarde = VeldDouble(kolomNr, rijNr, out geenWaarde);
        return (int)Math.Round(waarde);
    }

    public double VeldDouble(int kolomNr, int rijNr, out bool geenWaarde)
    {
        BValutaDeco? valuta = Valuta(rijNr);
        geenWaarde = valuta == null || (kolomNr != c_Koers && kolomNr != c_Bedrag) || (kolomNr == c_Bedrag && BasisValuta == null);
        if (geenWaarde)
        {
            return 0.0;
        }
        if (kolomNr == c_Koers)
        {
            return valuta!._Koers;
        }
        // Een bedrag in de basisvaluta is koers(basis) / koers(valuta) maal zoveel in deze valuta.
        return valuta!._Koers == 0 ? 0.0 : BedragInBasisvaluta * BasisValuta!._Koers / valuta._Koers;
    }

    public DateTime VeldDatum(int kolomNr, int rijNr, out bool geenWaarde)
    {
        geenWaarde = true;
        return DateTime.MinValue;
    }

    #endregion IROTabel

    #region ITabelValutaPerRegel

    /// <summary>Het bedrag staat in de valuta van de rij.</summary>
    public string? GeefValutaTeken(int kolomNr, int rijNr) => kolomNr == c_Bedrag ? Valuta(rijNr)?._Teken : null;

    #endregion ITabelValutaPerRegel

    #region IFCTabel

    public bool AlleenLezen() => m_AlleenLezen;

    /// <summary>
    /// De aanduiding is de sleutel van een valuta en het bedrag volgt uit de koersen; de rest is te
    /// wijzigen.
    /// </summary>
    public bool KolomWijzigbaar(int kolomNr) => !m_AlleenLezen && kolomNr != c_Aanduiding && kolomNr != c_Bedrag;

    public bool IsGewijzigd() => m_Gewijzigd;

    /// <summary>Na het opslaan van de valuta.</summary>
    public void ZetOngewijzigd() => m_Gewijzigd = false;

    public void GewijzigdeRijen(GewijzigdeRijDlgte dlgte, ref int viewVersie)
    {
        int rijNr = AantalRijen();
        while (--rijNr >= 0)
        {
            dlgte(rijNr);
        }
    }

    /// <summary>Een valuta wordt toegevoegd met de valutadialoog, niet als lege rij.</summary>
    public bool RijToevoegen(int rijNr) => false;

    public bool RijToevoegen(int rijNr, bool ervoor) => false;

    /// <summary>
    /// Verwijdert de valuta van de rij, tenzij het de basisvaluta is of de begroting haar gebruikt.
    /// </summary>
    public bool RijVerwijderen(int rijNr)
    {
        BValutaDeco? valuta = Valuta(rijNr);
        if (m_AlleenLezen || valuta == null || valuta == BasisValuta)
        {
            return false;
        }
        if (m_Begroting is BBegroting begroting)
        {
            begroting.BerekenValutaGebruik();
            if (begroting._GebruikteValuta.Contains(valuta._VltId))
            {
                return false;
            }
        }
        m_ValutaVzl.RemoveAt(rijNr);
        valuta.ZetMutatieStatus(BewaarItemMutatieStatus.Verwijderd);
        m_Gewijzigd = true;
        return true;
    }

    public bool VeldString(int kolomNr, int rijNr, string waarde)
    {
        BValutaDeco? valuta = Valuta(rijNr);
        if (valuta == null || !KolomWijzigbaar(kolomNr))
        {
            return false;
        }
        waarde ??= string.Empty;
        switch (kolomNr)
        {
            case c_Omschrijving when valuta._Omschrijving != waarde:
                valuta._Omschrijving = waarde;
                break;
            case c_Teken when valuta._Teken != waarde:
                valuta._Teken = waarde;
                break;
            case c_Datum when valuta._Datum != waarde:
                valuta._Datum = waarde;
                break;
            case c_Koers when double.TryParse(waarde, out double koers):
                return VeldDouble(kolomNr, rijNr, koers);
            default:
                return false;
        }
        Gewijzigd(valuta);
        return true;
    }

    public bool VeldBoolean(int kolomNr, int rijNr, bool waarde) => false;

    public bool VeldInteger(int kolomNr, int rijNr, int waarde) => VeldDouble(kolomNr, rijNr, waarde);

    /// <summary>
    /// Wijzigt de koers; de koersfactoren van de valuta worden opnieuw berekend en de wijziging
    /// wordt gemeld.
    /// </summary>
    public bool VeldDouble(int kolomNr, int rijNr, double waarde)
    {
        BValutaDeco? valuta = Valuta(rijNr);
        if (kolomNr != c_Koers || valuta == null || !KolomWijzigbaar(kolomNr) || waarde <= 0 || valuta._Koers == waarde)
        {
            return false;
        }
        valuta._Koers = waarde;
        (BasisValuta as BDocValuta)?.BerekenKoersFactoren();
        Gewijzigd(valuta);
        _ValutaGewijzigdDlgte?.Invoke(valuta._VltId);
        return true;
    }

    public bool VeldDatum(int kolomNr, int rijNr, DateTime waarde) => false;

    #endregion IFCTabel

    private void Gewijzigd(BValutaDeco valuta)
    {
        if (valuta.GeefMutatieStatus(true) == BewaarItemMutatieStatus.Origineel)
        {
            valuta.ZetMutatieStatus(BewaarItemMutatieStatus.Gewijzigd);
        }
        m_Gewijzigd = true;
    }
}
