using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using TalviNix.BL.Brink;
using TalviNix.Interfaces;
using static TalviNix.BL.BBegrotingBladFunctie;
using static TalviNix.BL.BBgrBladRegel;

namespace TalviNix.BL;

/// <summary>
/// The tail sheet of an estimate as a table for its grid and the print. The rows are, per section
/// of an estimate item, the item's row and the lines of its section, and then the lines of the
/// total section; the columns are EBbdGegeven. Doorrekenen gives every row its amounts and running
/// totals. Changes go through commands on the tail sheet (BBgrBladOpdracht), so they can be undone.
/// </summary>
public class BBgrBladTabel : IFCTabel
{
    private const string c_Klembordkop = "BBD";

    private readonly IBegroting? m_Begroting;
    private readonly BBegrotingBlad? m_Blad;
    private char m_StuurcodeNieuweRijen = '.';
    private int m_Versie = 1;

    public BBgrBladTabel(IBegroting begroting)
    {
        m_Begroting = begroting;
        m_Blad = begroting._Bbd as BBegrotingBlad;
        Opbouwen();
    }

    /// <summary>A table of the given sheet (the sheet builds its own table with this).</summary>
    internal BBgrBladTabel(IBegroting begroting, BBegrotingBlad blad)
    {
        m_Begroting = begroting;
        m_Blad = blad;
    }

    private BBgrBladTabel()
    {
    }

    /// <summary>A table with a row of every line kind and no estimate, to design a layout with.</summary>
    public static BBgrBladTabel VoorbeeldTabel()
    {
        var tabel = new BBgrBladTabel { _AlleenLezen = true };
        foreach (char c in BBgrBladFunctieRegel.GeefRijSoorten())
        {
            if (!BBgrBladFunctieRegel.GeefFunctieSoort(c, out EFunctieSoort soort)) continue;
            BBegrotingBladFunctie? f = soort switch
            {
                EFunctieSoort.Top => new BBgrBldFieTop(new BDblKst { [EKst.Arbeid] = 10.0 }),
                EFunctieSoort.Vbd => new BBgrBldFieVbd(new BBdrKst(), string.Empty),
                EFunctieSoort.Commentaar => new BBgrBldFieCmt(),
                EFunctieSoort.TotaalCategorie => new BBgrBldFieTtl(),
                _ => null
            };
            if (f == null) continue;
            f._Oms = BBgrBladFunctieRegel.GeefRijSoortNaam(c);
            tabel._Lijst.Add(new BBgrBladFunctieRegel(BBegrotingBladSectie.c_TotaalSectieId, f));
        }
        tabel.Nummeren();
        return tabel;
    }

    public IBegroting? _Begroting => m_Begroting;

    /// <summary>The rows, as last built.</summary>
    public List<BBgrBladRegel> _Lijst { get; } = new();

    public EViewKey _ViewNr { get; set; } = EViewKey.Begrotingblad;

    public bool _AlleenLezen { get; set; }

    /// <summary>The single row changed by the last change, or -1.</summary>
    public int _GewijzigdeRij { get; private set; } = -1;

    /// <summary>The first row of a change that moved the rows after it (insert, delete), or -1.</summary>
    public int _GewijzigdVanafRij { get; private set; } = -1;

    #region building and calculating

    /// <summary>Builds the rows from the sections of the sheet.</summary>
    public void Opbouwen()
    {
        _Lijst.Clear();
        var blad = m_Blad;
        if (blad == null || m_Begroting == null) return;
        var stu = m_Begroting._Stu;
        var postSecties = blad._Secties.Where(s => !s._IsTotaalSectie)
            .Select(s => (sectie: s, index: stu.ZoekElement(s._SectieId)))
            .OrderBy(p => p.index < 0 ? int.MaxValue : p.index).ToList();
        foreach (var (sectie, index) in postSecties)
        {
            if (index >= 0 && stu.LeesBegrotingsRegel(index)._Regel is BElement post)
                _Lijst.Add(new BBgrBladPostRegel(post, sectie._SectieId));
            foreach (var f in sectie._Functies) _Lijst.Add(new BBgrBladFunctieRegel(sectie._SectieId, f));
        }
        foreach (var sectie in blad._Secties.Where(s => s._IsTotaalSectie))
            foreach (var f in sectie._Functies) _Lijst.Add(new BBgrBladFunctieRegel(sectie._SectieId, f));
        Nummeren();
        m_Versie++;
    }

    private void Nummeren()
    {
        for (int i = 0; i < _Lijst.Count; i++) _Lijst[i]._RegelNr = i + 1;
    }

    /// <summary>
    /// Calculates the rows over the net amounts of the estimate (or of the element printed) and
    /// returns the tail per cost kind. An item's section adds surcharges over the item's net
    /// amounts; the total section over the given net amounts. Every surcharge or fixed amount adds
    /// to the tail of its kind; a surcharge on surcharges also counts the tail so far. VAT lines
    /// show the VAT over the VAT base of the estimate and count in the running totals, not in the
    /// tail. Comment and total lines add nothing.
    /// </summary>
    public BDblKst Doorrekenen(BXtoKst netto)
    {
        var staart = new BDblKst();
        double generaal = 0.0;
        bool postRijen = _Lijst.Any(r => r is BBgrBladPostRegel);
        int huidigeSectie = int.MinValue;
        double sectieTotaal = 0.0;
        BXtoKst basis = netto;
        bool totaalSectieBegonnen = false;

        foreach (var rij in _Lijst)
        {
            for (EKst k = EKst.Arbeid; k <= EKst.Totaal; k++) rij._Bedragen[k] = 0.0;
            if (rij._SectieId != huidigeSectie)
            {
                huidigeSectie = rij._SectieId;
                sectieTotaal = 0.0;
                basis = netto;
                if (rij._SectieId == BBegrotingBladSectie.c_TotaalSectieId && !totaalSectieBegonnen)
                {
                    totaalSectieBegonnen = true;
                    if (!postRijen) generaal = netto[EXto.Netto, EKst.Totaal].Waarde;
                }
            }

            if (rij is BBgrBladPostRegel post)
            {
                basis = post._BegrotingsPost._XtoKst;
                for (EKst k = EKst.Arbeid; k <= EKst.Onderaanneming; k++) rij._Bedragen[k] = basis[EXto.Netto, k].Waarde;
                rij._Bedragen[EKst.Totaal] = basis[EXto.Netto, EKst.Totaal].Waarde;
                sectieTotaal += rij._Bedragen[EKst.Totaal];
                generaal += rij._Bedragen[EKst.Totaal];
            }
            else if (rij._Functie is { } functie)
            {
                double bedrag = 0.0;
                switch (functie._FunctieSoort)
                {
                    case EFunctieSoort.GrondslagBtwHoog:
                        bedrag = Grondslag(basis, EXto.BtwGrondslagHoog);
                        break;
                    case EFunctieSoort.GrondslagBtwLaag:
                        bedrag = Grondslag(basis, EXto.BtwGrondslagLaag);
                        break;
                    case EFunctieSoort.GrondslagBtwGeen:
                        bedrag = basis[EXto.Netto, EKst.Totaal].Waarde - Grondslag(basis, EXto.BtwGrondslagHoog) - Grondslag(basis, EXto.BtwGrondslagLaag);
                        break;
                    case EFunctieSoort.OpslagBtwHoog when functie is BBgrBldFieOpslagBtwHoog h:
                        bedrag = Grondslag(basis, EXto.BtwGrondslagHoog) * h._Percentage / 100.0;
                        sectieTotaal += bedrag;
                        generaal += bedrag;
                        break;
                    case EFunctieSoort.OpslagBtwLaag when functie is BBgrBldFieOpslagBtwLaag l:
                        bedrag = Grondslag(basis, EXto.BtwGrondslagLaag) * l._Percentage / 100.0;
                        sectieTotaal += bedrag;
                        generaal += bedrag;
                        break;
                    case EFunctieSoort.TotaalLijn:
                    case EFunctieSoort.TotaalCategorie:
                    case EFunctieSoort.TotaalBtw:
                        bedrag = generaal;
                        break;
                    case EFunctieSoort.SomCategorie:
                        bedrag = sectieTotaal;
                        break;
                    case EFunctieSoort.Commentaar:
                    case EFunctieSoort.Ehp:
                        break;
                    default:
                        // A surcharge or fixed amount switched off (status ATTENTIE, "inactief") adds nothing.
                        if (functie._Regelstatus == ERegelStatus.ATTENTIE) break;
                        for (EKst k = EKst.Arbeid; k <= EKst.Onderaanneming; k++)
                        {
                            double b = functie.GeefStaartBijdrage(k, basis, staart[k]);
                            rij._Bedragen[k] = b;
                            staart[k] += b;
                            bedrag += b;
                        }
                        sectieTotaal += bedrag;
                        generaal += bedrag;
                        break;
                }
                rij._Bedragen[EKst.Totaal] = bedrag;
            }
            rij._SectieTotaal = sectieTotaal;
            rij._TotaalGeneraal = generaal;
        }
        staart[EKst.Totaal] = staart[EKst.Arbeid] + staart[EKst.Materiaal] + staart[EKst.Materieel] + staart[EKst.Onderaanneming];
        m_Versie++;
        return staart;
    }

    private static double Grondslag(BXtoKst basis, EXto soort)
    {
        double som = 0.0;
        for (EKst k = EKst.Arbeid; k <= EKst.Onderaanneming; k++) som += basis[soort, k].Waarde;
        return som;
    }

    /// <summary>Running total of the row's section at the row.</summary>
    public double SectieTotaal(int rijNr) => GeefRegel(rijNr)?._SectieTotaal ?? 0.0;

    /// <summary>Running grand total at the row.</summary>
    public double TotaalGeneraal(int rijNr) => GeefRegel(rijNr)?._TotaalGeneraal ?? 0.0;

    #endregion

    #region table (read)

    public string TabelSoort() => "bbd";

    public string TabelNaam() => m_Begroting?._Naam ?? "Staart";

    public int AantalKolommen() => c_AantalGegevens;

    public SDatatype KolomDatatype(int kolomNr) => (EBbdGegeven)kolomNr switch
    {
        _ when kolomNr < 0 || kolomNr >= c_AantalGegevens => new SDatatype(EDatatype.Onbekend),
        EBbdGegeven.RijSoort or EBbdGegeven.BestekKoppeling or EBbdGegeven.Omschrijving or EBbdGegeven.BbdRamingscode
            or EBbdGegeven.Eenheid or EBbdGegeven.OmschCumulatief => new SDatatype(EDatatype.Tekst),
        EBbdGegeven.RegelStatus or EBbdGegeven.BbdRegelNr => new SDatatype(EDatatype.Integer),
        _ => new SDatatype(EDatatype.Double)
    };

    public string KolomNaam(int kolomNr) =>
        kolomNr >= 0 && kolomNr < c_AantalGegevens ? ((EBbdGegeven)kolomNr).ToString() : string.Empty;

    public int KolomIndex(string kolomNaam) =>
        Enum.TryParse(kolomNaam, true, out EBbdGegeven g) && (int)g < c_AantalGegevens ? (int)g : -1;

    public bool KolomVergelijkbaar(int kolomNr) => kolomNr >= 0 && kolomNr < c_AantalGegevens;

    public int AantalRijen() => _Lijst.Count;

    public char[] RijSoorten() => BBgrBladFunctieRegel.GeefRijSoorten();

    public char RijSoort(int rijNr) => GeefRegel(rijNr)?.RijSoort() ?? ' ';

    public string RijSoortNaam(char rijSoort) => BBgrBladFunctieRegel.GeefRijSoortNaam(rijSoort);

    public BBgrBladRegel? GeefRegel(int rijNr) => rijNr >= 0 && rijNr < _Lijst.Count ? _Lijst[rijNr] : null;

    public string VeldString(int kolomNr, int rijNr) => GeefRegel(rijNr)?.GeefString((EBbdGegeven)kolomNr) ?? string.Empty;

    public double VeldDouble(int kolomNr, int rijNr, out bool geenWaarde)
    {
        var r = GeefRegel(rijNr);
        if (r == null)
        {
            geenWaarde = true;
            return 0.0;
        }
        return r.GeefDouble((EBbdGegeven)kolomNr, out geenWaarde);
    }

    public int VeldInteger(int kolomNr, int rijNr, out bool geenWaarde) => (int)Math.Round(VeldDouble(kolomNr, rijNr, out geenWaarde));

    public bool VeldBoolean(int kolomNr, int rijNr) => VeldDouble(kolomNr, rijNr, out _) != 0;

    public DateTime VeldDatum(int kolomNr, int rijNr, out bool geenWaarde)
    {
        geenWaarde = true;
        return DateTime.MinValue;
    }

    /// <summary>Whether a new page starts at the row in the print.</summary>
    public bool NieuwePagina(int rijNr) => GeefRegel(rijNr)?._Functie?._NieuwePagina ?? false;

    #endregion

    #region table (change)

    public bool AlleenLezen() => _AlleenLezen || m_Blad == null;

    public bool KolomWijzigbaar(int kolomNr) =>
        !AlleenLezen() && (EBbdGegeven)kolomNr is not (EBbdGegeven.BbdRegelNr or EBbdGegeven.Bedrag or EBbdGegeven.Sectie
            or EBbdGegeven.Totaal or EBbdGegeven.Eenheidsprijs or EBbdGegeven.BestekKoppeling) && kolomNr < (int)EBbdGegeven.PerUnieVoorgaandeJaren;

    public bool IsGewijzigd() => m_Blad?._IsGewijzigd ?? false;

    /// <summary>
    /// Reports all rows when the table was built or calculated again since viewVersie. The rows of
    /// the last change are drawn then, so they are no longer marked: the sheet's grid clears the
    /// marked rows before it asks again.
    /// </summary>
    public void GewijzigdeRijen(GewijzigdeRijDlgte dlgte, ref int viewVersie)
    {
        if (viewVersie == m_Versie) return;
        for (int i = 0; i < _Lijst.Count; i++) dlgte(i);
        viewVersie = m_Versie;
        _GewijzigdeRij = _GewijzigdVanafRij = -1;
    }

    /// <summary>The kind of the lines RijToevoegen adds (a control character).</summary>
    public void StuurkodeNieuweRijen(char rijSoort) => m_StuurcodeNieuweRijen = rijSoort;

    public bool RijToevoegen(int rijNr) => RijToevoegen(rijNr, false);

    /// <summary>Adds a line of the kind set by StuurkodeNieuweRijen after (ervoor: before) the row.</summary>
    public bool RijToevoegen(int rijNr, bool ervoor)
    {
        if (AlleenLezen() || !BBgrBladFunctieRegel.GeefFunctieSoort(m_StuurcodeNieuweRijen, out EFunctieSoort soort)) return false;
        var (sectieId, positie) = InvoegPlaats(rijNr, ervoor);
        if (!MagFunctieWordenToegevoegd(soort, sectieId, true)) return false;
        if (!BBgrBladFunctieRegel.MaakFunctie(soort, m_Begroting!, out var functie)) return false;
        _GewijzigdVanafRij = Math.Max(0, rijNr);
        return Uitvoeren(new BBgrBladOpdracht("Regel toevoegen", blad =>
        {
            blad.GeefOfMaakSectie(sectieId).Invoegen(positie, functie.Kopie());
            return true;
        }));
    }

    public bool RijVerwijderen(int rijNr)
    {
        if (AlleenLezen() || GeefRegel(rijNr) is not BBgrBladFunctieRegel) return false;
        _GewijzigdVanafRij = rijNr;
        return DataVerwijderen(rijNr, 1);
    }

    /// <summary>Changes a datum from text; the row-kind column changes the kind of the line.</summary>
    public bool VeldString(int kolomNr, int rijNr, string waarde)
    {
        if (AlleenLezen() || GeefRegel(rijNr) is not BBgrBladFunctieRegel regel) return false;
        var gegeven = (EBbdGegeven)kolomNr;
        waarde ??= string.Empty;
        switch (gegeven)
        {
            case EBbdGegeven.RijSoort:
                char teken = waarde.Trim().Length == 0 ? ' ' : waarde.Trim()[0];
                if (!BBgrBladFunctieRegel.GeefFunctieSoort(teken, out EFunctieSoort soort)) return false;
                if (soort == regel._Functie._FunctieSoort) return false;
                if (!MagFunctieWordenToegevoegd(soort, regel._SectieId, true)) return false;
                return WijzigFunctie(rijNr, "Regelsoort wijzigen", (blad, sectie, positie, oud) =>
                {
                    if (!BBgrBladFunctieRegel.MaakFunctie(soort, m_Begroting!, out var nieuw)) return false;
                    nieuw._Oms = oud._Oms;
                    nieuw._CclCde = oud._CclCde;
                    nieuw._Regelstatus = oud._Regelstatus;
                    nieuw._NieuwePagina = oud._NieuwePagina;
                    nieuw._MstKid = oud._MstKid;
                    sectie.Vervangen(positie, nieuw);
                    return true;
                });
            case EBbdGegeven.Omschrijving:
                return WijzigFunctie(rijNr, "Omschrijving wijzigen", (_, _, _, f) => { f._Oms = waarde; return true; });
            case EBbdGegeven.BbdRamingscode:
                return WijzigFunctie(rijNr, "Ramingscode wijzigen", (_, _, _, f) => { f._CclCde = waarde; return true; });
            case EBbdGegeven.Eenheid:
                return WijzigFunctie(rijNr, "Eenheid wijzigen", (_, _, _, f) => { f._Enh = waarde; return true; });
            case EBbdGegeven.Verzamelpost:
                return WijzigFunctie(rijNr, "Verzamelpost wijzigen", (_, _, _, f) =>
                {
                    if (f is not BBgrBldFieVzp vzp) return false;
                    vzp._VzpId = waarde.Trim();
                    return true;
                });
        }
        if (!double.TryParse(waarde, NumberStyles.Any, CultureInfo.CurrentCulture, out double d))
        {
            if (waarde.Trim().Length != 0) return false;
            d = 0.0;
        }
        return VeldDouble(kolomNr, rijNr, d);
    }

    public bool VeldDouble(int kolomNr, int rijNr, double waarde)
    {
        if (AlleenLezen() || GeefRegel(rijNr) is not BBgrBladFunctieRegel) return false;
        var gegeven = (EBbdGegeven)kolomNr;
        switch (gegeven)
        {
            case EBbdGegeven.RegelStatus:
                return Uitvoeren(new BWijzigRegelStatusBgrBladRegel(gegeven, rijNr, (ERegelStatus)VeldInteger(kolomNr, rijNr, out _), (ERegelStatus)(int)waarde));
            case EBbdGegeven.Hoeveelheid:
                return WijzigFunctie(rijNr, "Hoeveelheid wijzigen", (_, _, _, f) => { f._Hvh = waarde; return f._FunctieSoort == EFunctieSoort.Ehp; });
            case EBbdGegeven.UrenOpslag:
                return WijzigFunctie(rijNr, "Urenopslag wijzigen", (_, _, _, f) => { f._UrenOpslag = waarde; return f._KanUrenOpslag; });
            case EBbdGegeven.Uurloon:
                return WijzigFunctie(rijNr, "Uurloon wijzigen", (_, _, _, f) => { f._Uurloon = waarde; return f._KanUrenOpslag; });
        }
        if (BBgrBladRegel.IsKostensoortKolom(gegeven, out EKst kst))
            return WijzigFunctie(rijNr, "Bedrag wijzigen", (_, _, _, f) =>
            {
                switch (f)
                {
                    case BBgrBldFieTop top:
                        top._Pct[kst] = waarde;
                        return true;
                    case BBgrBldFieVbd vbd:
                        vbd._BdrKst[kst].Waarde = waarde;
                        return true;
                    default:
                        return false;
                }
            });
        return false;
    }

    public bool VeldInteger(int kolomNr, int rijNr, int waarde) => VeldDouble(kolomNr, rijNr, waarde);

    public bool VeldBoolean(int kolomNr, int rijNr, bool waarde) => VeldDouble(kolomNr, rijNr, waarde ? 1 : 0);

    public bool VeldDatum(int kolomNr, int rijNr, DateTime waarde) => false;

    /// <summary>
    /// Whether a line of the kind may go into the section: VAT lines only in the total section and
    /// only when the estimate applies VAT; collection posts only in the total section.
    /// </summary>
    public bool MagFunctieWordenToegevoegd(EFunctieSoort soort, int sectieId, bool meldingTonen)
    {
        bool totaal = sectieId == BBegrotingBladSectie.c_TotaalSectieId;
        string? melding = null;
        switch (soort)
        {
            case EFunctieSoort.GrondslagBtwGeen:
            case EFunctieSoort.GrondslagBtwHoog:
            case EFunctieSoort.GrondslagBtwLaag:
            case EFunctieSoort.OpslagBtwHoog:
            case EFunctieSoort.OpslagBtwLaag:
            case EFunctieSoort.TotaalBtw:
                if (!totaal) melding = "Btw-regels horen in de totaalsectie van de staart.";
                else if (m_Begroting != null && !m_Begroting._BtwToepassen) melding = "De begroting past geen btw toe.";
                break;
            case EFunctieSoort.Vzp:
                if (!totaal) melding = "Verzamelposten horen in de totaalsectie van de staart.";
                break;
        }
        if (melding != null && meldingTonen) m_Begroting?._Gezant.LogboekMelding(melding);
        return melding == null;
    }

    /// <summary>Breaks off the links with measurement sheets of the selected rows (the id turns negative).</summary>
    public void MeetstaatOntkoppelen(BSelectie selectie) => ZetMeetstaatKoppeling(selectie, false);

    /// <summary>Restores the broken-off links with measurement sheets of the selected rows.</summary>
    public void MeetstaatHerstellen(BSelectie selectie) => ZetMeetstaatKoppeling(selectie, true);

    private void ZetMeetstaatKoppeling(BSelectie selectie, bool herstellen)
    {
        if (AlleenLezen()) return;
        var functies = selectie.GeefIndexen().Select(GeefRegel).OfType<BBgrBladFunctieRegel>()
            .Select(r => r._Functie).Where(f => f._MstKid != 0).ToList();
        if (functies.Count == 0) return;
        var posities = functies.Select(f => m_Blad!.ZoekFunctie(f)).ToList();
        Uitvoeren(new BBgrBladOpdracht(herstellen ? "Meetstaatkoppeling herstellen" : "Meetstaatkoppeling verbreken", blad =>
        {
            foreach (var (sectieId, positie) in posities)
            {
                var f = blad.GeefSectie(sectieId)?.GeefFunctie(positie);
                if (f != null) f._MstKid = herstellen ? Math.Abs(f._MstKid) : -Math.Abs(f._MstKid);
            }
            return true;
        }));
    }

    #endregion

    #region copy and paste

    /// <summary>
    /// Writes the lines of rows van..tot as text, one line a row (estimate items are skipped):
    /// "BBD", control character, status, new page, description, code, quantity, unit, the four
    /// cost-kind values, hour surcharge, wage and collection post, separated by tabs. van and tot
    /// are clamped to the table; false when there is no line to copy.
    /// </summary>
    public bool GeefData(ref int van, ref int tot, StringBuilder sb, NumberFormatInfo provider)
    {
        if (_Lijst.Count == 0) return false;
        if (van > tot) (van, tot) = (tot, van);
        van = Math.Max(0, van);
        tot = Math.Min(_Lijst.Count - 1, tot);
        bool iets = false;
        for (int i = van; i <= tot; i++)
        {
            if (_Lijst[i] is not BBgrBladFunctieRegel regel) continue;
            var f = regel._Functie;
            var velden = new List<string>
            {
                c_Klembordkop,
                regel.RijSoort().ToString(),
                ((int)f._Regelstatus).ToString(provider),
                f._NieuwePagina ? "1" : "0",
                Schoon(f._Oms),
                Schoon(f._CclCde),
                f._Hvh.ToString(provider),
                Schoon(f._Enh)
            };
            for (EKst k = EKst.Arbeid; k <= EKst.Onderaanneming; k++) velden.Add(f.GeefKst(k, out _).ToString(provider));
            velden.Add(f._UrenOpslag.ToString(provider));
            velden.Add(f._Uurloon.ToString(provider));
            velden.Add(f is BBgrBldFieVzp vzp ? Schoon(vzp._VzpId) : string.Empty);
            sb.Append(string.Join("\t", velden)).Append("\r\n");
            iets = true;
        }
        return iets;
    }

    private static string Schoon(string? s) => (s ?? string.Empty).Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');

    /// <summary>Inserts the lines written by GeefData after the row (in the row's section); false when the text holds none.</summary>
    public bool DataToevoegen(int rijNr, string data)
    {
        if (AlleenLezen() || string.IsNullOrEmpty(data)) return false;
        var provider = (NumberFormatInfo)NumberFormatInfo.InvariantInfo.Clone();
        provider.NumberDecimalSeparator = ".";
        var nieuw = new List<BBegrotingBladFunctie>();
        foreach (string lijn in data.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
        {
            string[] v = lijn.Split('\t');
            if (v.Length < 15 || v[0] != c_Klembordkop || v[1].Length == 0) continue;
            if (!BBgrBladFunctieRegel.GeefFunctieSoort(v[1][0], out EFunctieSoort soort)) continue;
            if (!BBgrBladFunctieRegel.MaakFunctie(soort, m_Begroting!, out var f)) continue;
            f._Regelstatus = (ERegelStatus)(int)BBgrBladFunctieRegel.LeesGetal(v[2], provider);
            f._NieuwePagina = v[3] == "1";
            f._Oms = v[4];
            f._CclCde = v[5];
            f._Hvh = BBgrBladFunctieRegel.LeesGetal(v[6], provider);
            f._Enh = v[7];
            for (EKst k = EKst.Arbeid; k <= EKst.Onderaanneming; k++)
            {
                double w = BBgrBladFunctieRegel.LeesGetal(v[8 + (int)k], provider);
                if (f is BBgrBldFieTop top) top._Pct[k] = w;
                else if (f is BBgrBldFieVbd vbd) vbd._BdrKst[k].Waarde = w;
            }
            f._UrenOpslag = BBgrBladFunctieRegel.LeesGetal(v[12], provider);
            f._Uurloon = BBgrBladFunctieRegel.LeesGetal(v[13], provider);
            if (f is BBgrBldFieVzp vzp) vzp._VzpId = v[14];
            nieuw.Add(f);
        }
        if (nieuw.Count == 0) return false;
        var (sectieId, positie) = InvoegPlaats(rijNr, false);
        if (nieuw.Any(f => !MagFunctieWordenToegevoegd(f._FunctieSoort, sectieId, true))) return false;
        _GewijzigdVanafRij = Math.Max(0, rijNr);
        return Uitvoeren(new BBgrBladOpdracht("Regels plakken", blad =>
        {
            var sectie = blad.GeefOfMaakSectie(sectieId);
            for (int i = 0; i < nieuw.Count; i++) sectie.Invoegen(positie + i, nieuw[i].Kopie());
            return true;
        }));
    }

    /// <summary>Removes the lines of rows begin..begin+aantal-1 (estimate items stay).</summary>
    public bool DataVerwijderen(int begin, int aantal)
    {
        if (AlleenLezen()) return false;
        var functies = Enumerable.Range(begin, Math.Max(0, aantal)).Select(GeefRegel).OfType<BBgrBladFunctieRegel>()
            .Select(r => r._Functie).ToList();
        if (functies.Count == 0) return false;
        _GewijzigdVanafRij = Math.Max(0, begin);
        return Uitvoeren(new BBgrBladOpdracht(aantal == 1 ? "Regel verwijderen" : "Regels verwijderen", blad =>
        {
            foreach (var f in functies)
            {
                var (sectieId, positie) = blad.ZoekFunctie(f);
                blad.GeefSectie(sectieId)?.Verwijderen(positie);
            }
            return true;
        }));
    }

    #endregion

    #region helpers

    /// <summary>Section and position for a line added after (ervoor: before) a row.</summary>
    private (int sectieId, int positie) InvoegPlaats(int rijNr, bool ervoor)
    {
        var regel = GeefRegel(rijNr);
        if (regel == null)
        {
            var totaal = m_Blad?.GeefSectie(BBegrotingBladSectie.c_TotaalSectieId);
            return (BBegrotingBladSectie.c_TotaalSectieId, rijNr < 0 ? 0 : totaal?._Aantal ?? 0);
        }
        if (regel is BBgrBladFunctieRegel fr)
        {
            var (_, positie) = m_Blad!.ZoekFunctie(fr._Functie);
            return (regel._SectieId, ervoor ? positie : positie + 1);
        }
        return (regel._SectieId, 0);
    }

    /// <summary>Runs a change of the line of a row as a command; the change is made on the sheet at execution.</summary>
    private bool WijzigFunctie(int rijNr, string omschrijving, Func<BBegrotingBlad, BBegrotingBladSectie, int, BBegrotingBladFunctie, bool> wijziging)
    {
        if (GeefRegel(rijNr) is not BBgrBladFunctieRegel regel || m_Blad == null) return false;
        var (sectieId, positie) = m_Blad.ZoekFunctie(regel._Functie);
        _GewijzigdeRij = rijNr;
        return Uitvoeren(new BBgrBladOpdracht(omschrijving, blad =>
        {
            var sectie = blad.GeefSectie(sectieId);
            var f = sectie?.GeefFunctie(positie);
            return sectie != null && f != null && wijziging(blad, sectie, positie, f);
        }));
    }

    private bool Uitvoeren(BOpdracht opdracht)
    {
        if (m_Blad == null) return false;
        opdracht.SetView(_ViewNr);
        return m_Blad.OpdrachtUitvoeren(opdracht, true);
    }

    #endregion
}
