using System;
using System.Linq;
using TalviNix.BL.Brink;
using TalviNix.Interfaces;

namespace TalviNix.BL;

/// <summary>
/// An estimate as a table for the grids and prints: one row per line of the structure (the top
/// element excluded, so row r is structure index r + 1) and one column per datum (EGegeven).
/// Reading goes to the lines; writing goes through the estimate's commands, so it can be undone.
/// </summary>
public class BBegrotingTabel : IFCTabel, IHeeftOpdrachtVzl
{
    protected bool m_AlleenLezen;
    protected int m_ReferentieRegelStuIndex = -1;
    private bool m_VolgendeRijSpeciaal;

    public BBegrotingTabel(IBegroting begroting, EViewKey viewNr)
    {
        _Begroting = begroting;
        _ViewNr = viewNr;
    }

    /// <summary>
    /// A table over an empty estimate, showing all columns (for layouts without an open estimate).
    /// </summary>
    public static BBegrotingTabel VoorbeeldTabel() => new(new BBegroting(string.Empty, BBegroting.GeefStdBasisValuta(), new BegrotingMaxIdBepaler()), EViewKey.Alles);

    public IBegroting _Begroting { get; }

    public EViewKey _ViewNr { get; set; }

    public IStructuur _Structuur => _Begroting._Stu;

    public IStructuur _Stu => _Begroting._Stu;

    /// <summary>The estimate uses uniform (UMC) coding of resources.</summary>
    public bool _UmcBgr => _Begroting._Umc;

    /// <summary>Decides which commands may be done on the estimate in the view shown.</summary>
    public IOpdrachtValidator? OpdrachtValidator
    {
        get => _Begroting._OpdrachtValidator;
        set => _Begroting._OpdrachtValidator = value;
    }

    public bool _AlleenLezen
    {
        get => AlleenLezen();
        set => m_AlleenLezen = value;
    }

    /// <summary>How amounts are compared with the reference (set by the comparing views).</summary>
    public EVerschilMode _VerschilMode { get; set; }

    public virtual bool AlleenLezen() => m_AlleenLezen;

    public string BegrotingNaam() => _Begroting._Naam;

    public bool IsGewijzigd() => _Begroting.IsGewijzigd();

    public bool IsLeeg() => AantalRijen() == 0;

    public void RegistreerOpdrachten(bool registreren) => _Begroting.RegistreerOpdrachten(registreren);

    public BOpdrachtVzl _OpdrachtVzl => _Begroting._OpdrachtVzl;

    public bool GroepeerOpdrachten() => _Begroting.GroepeerOpdrachten();

    public BOpdracht? GroepeerOpdrachten(string omschrijving) => _Begroting.GroepeerOpdrachten(omschrijving);

    /// <summary>The value of a general datum of the estimate (empty when it has none), as headers and footers show it.</summary>
    public string GeefBegrotingsGegeven(string naam) => _Begroting._Bgv.GeefBegrotingsGegeven(naam)?._Wde ?? string.Empty;

    #region tabel

    public string TabelSoort() => "bgr";

    /// <summary>Empty: the layouts and the model of estimates are the program's (Begrotingsmodellen), not one estimate's.</summary>
    public string TabelNaam() => string.Empty;

    public int AantalKolommen() => Enum.GetValues(typeof(BBegrotingsRegel.EGegeven)).Cast<int>().Max() + 1;

    public SDatatype KolomDatatype(int kolomNr) => BBegrotingsRegel.GeefDatatype(kolomNr);

    public string KolomNaam(int kolomNr) => TekstSubstitueren(BBegrotingsRegel.GeefKolomNaam(kolomNr));

    public int KolomIndex(string kolomNaam)
    {
        for (int k = 0; k < AantalKolommen(); k++)
            if (string.Equals(KolomNaam(k), kolomNaam, StringComparison.CurrentCultureIgnoreCase)) return k;
        return -1;
    }

    public bool KolomWijzigbaar(int kolomNr) => !AlleenLezen() && BBegrotingsRegel.GegevenWijzigbaar(kolomNr);

    /// <summary>Fills the place holders of a column heading: {VLT} becomes the currency sign of the estimate.</summary>
    public string TekstSubstitueren(string tekst) => (tekst ?? string.Empty).Replace("{VLT}", _Begroting._BasisValuta._Teken);

    /// <summary>Replaces the placeholders of a column header in place (as the grids and prints adjust their headers).</summary>
    public void TekstSubstitueren(ref string tekst) => tekst = TekstSubstitueren(tekst);

    public int AantalRijen() => Math.Max(0, _Stu._Aantal - 1);

    /// <summary>Structure index of a table row.</summary>
    public int StuIndex(int rijNr) => rijNr + 1;

    /// <summary>Table row of a structure index (-1 for the top element or an index outside the structure).</summary>
    public int RijIndex(int stuIndex) => stuIndex <= 0 || stuIndex >= _Stu._Aantal ? -1 : stuIndex - 1;

    /// <summary>The line of a table row (null for a row before the first, which is no line).</summary>
    public IBegrotingsRegel? GeefBegrotingsRegel(int rijNr) => rijNr < 0 ? null : _Begroting.GeefBegrotingsRegel(StuIndex(rijNr));

    /// <summary>The structure level of the row (1 is the main level).</summary>
    public int GeefNiveau(int rijNr) => _Stu.GeefNiveau(StuIndex(rijNr));

    /// <summary>The last row of the line at stuIndex and the lines under it (every line has a row).</summary>
    public int LaatsteRijIndexVoor(int stuIndex)
    {
        int einde = stuIndex > 0 && stuIndex < _Stu._Aantal && _Stu[stuIndex]._Tpe == EOnderbouwing.Element ? _Stu.EindeElement(stuIndex) : stuIndex + 1;
        return RijIndex(einde - 1);
    }

    /// <summary>
    /// The rows the lines of structure index van up to tot (not included) take: one each, the top
    /// element none; with gridIndexen, their rows are written into it.
    /// </summary>
    public int AantalRijen(int van, int tot, int[]? gridIndexen)
    {
        van = Math.Max(van, 1);
        int aantal = Math.Max(0, tot - van);
        for (int i = 0; gridIndexen != null && i < aantal && i < gridIndexen.Length; i++) gridIndexen[i] = van + i - 1;
        return aantal;
    }

    /// <summary>Turns the line of the row into a line of another kind; an element with lines under it stays.</summary>
    public bool Omzetten(int rijNr, EOnderbouwing nieuwType)
    {
        int stu = StuIndex(rijNr);
        if (AlleenLezen() || GeefBegrotingsRegel(rijNr) == null) return false;
        if (_Stu[stu]._Tpe == EOnderbouwing.Element && _Stu.EindeElement(stu) > stu + 1) return false;
        return _Begroting.ZetRegelOm(stu, nieuwType) != null;
    }

    /// <summary>The next row added (RijToevoegen) is an element instead of a cost item.</summary>
    public void RijToevoegenSpeciaal() => m_VolgendeRijSpeciaal = true;

    public EOnderbouwing GeefOnderbouwingstype(int rijNr)
    {
        int i = StuIndex(rijNr);
        return i >= 0 && i < _Stu._Aantal ? _Stu[i]._Tpe : EOnderbouwing.Geen;
    }

    /// <summary>Row kinds: element, cost item, surcharge, comment.</summary>
    public char[] RijSoorten() => new[] { 'E', 'K', 'O', 'C' };

    public char RijSoort(int rijNr) => GeefOnderbouwingstype(rijNr) switch
    {
        EOnderbouwing.Element => 'E',
        EOnderbouwing.Kostenpost => 'K',
        EOnderbouwing.Opslagpost => 'O',
        EOnderbouwing.Commentaar => 'C',
        _ => ' '
    };

    public string RijSoortNaam(char rijSoort) => rijSoort switch
    {
        'E' => "Element",
        'K' => "Kostenpost",
        'O' => "Opslagpost",
        'C' => "Commentaar",
        _ => string.Empty
    };

    #endregion

    #region velden

    public string VeldString(int kolomNr, int rijNr) =>
        GeefBegrotingsRegel(rijNr)?.GeefString((BBegrotingsRegel.EGegeven)kolomNr, false) ?? string.Empty;

    public double VeldDouble(int kolomNr, int rijNr, out bool geenWaarde)
    {
        var r = GeefBegrotingsRegel(rijNr);
        if (r == null)
        {
            geenWaarde = true;
            return 0.0;
        }
        return r.GeefDouble((BBegrotingsRegel.EGegeven)kolomNr, out geenWaarde);
    }

    public int VeldInteger(int kolomNr, int rijNr, out bool geenWaarde) => (int)Math.Round(VeldDouble(kolomNr, rijNr, out geenWaarde));

    public bool VeldBoolean(int kolomNr, int rijNr) => VeldDouble(kolomNr, rijNr, out _) != 0;

    public DateTime VeldDatum(int kolomNr, int rijNr, out bool geenWaarde)
    {
        var r = GeefBegrotingsRegel(rijNr) as BBegrotingsRegel;
        if (r == null)
        {
            geenWaarde = true;
            return DateTime.MinValue;
        }
        return r.GeefDatum((BBegrotingsRegel.EGegeven)kolomNr, out geenWaarde);
    }

    /// <summary>Changes a datum of the line at a structure index, as VeldString of its row.</summary>
    public bool VeldString(string waarde, BBegrotingsRegel.EGegeven gegeven, int stuIndex) => VeldString((int)gegeven, RijIndex(stuIndex), waarde);

    /// <summary>Changes a datum of a row (through a command); false when the table is read-only or the text is no valid value.</summary>
    public bool VeldString(int kolomNr, int rijNr, string waarde)
    {
        if (AlleenLezen() || GeefBegrotingsRegel(rijNr) == null) return false;
        _Begroting.WijzigStringBgrRegel(true, StuIndex(rijNr), (BBegrotingsRegel.EGegeven)kolomNr, waarde ?? string.Empty,
            new BContext { _View = _ViewNr, _RegelNummer = StuIndex(rijNr) }, out bool melding);
        return !melding;
    }

    public bool VeldDouble(int kolomNr, int rijNr, double waarde)
    {
        if (AlleenLezen() || GeefBegrotingsRegel(rijNr) == null) return false;
        var opdracht = _Begroting.WijzigDoubleBgrRegel(StuIndex(rijNr), (BBegrotingsRegel.EGegeven)kolomNr, waarde);
        opdracht.SetView(_ViewNr);
        return true;
    }

    public bool VeldInteger(int kolomNr, int rijNr, int waarde) => VeldDouble(kolomNr, rijNr, waarde);

    public bool VeldBoolean(int kolomNr, int rijNr, bool waarde) => VeldDouble(kolomNr, rijNr, waarde ? 1 : 0);

    public bool VeldDatum(int kolomNr, int rijNr, DateTime waarde)
    {
        if (AlleenLezen() || GeefBegrotingsRegel(rijNr) == null) return false;
        _Begroting.WijzigDatumBgrRegel(StuIndex(rijNr), (BBegrotingsRegel.EGegeven)kolomNr, waarde);
        return true;
    }

    #endregion

    #region rijen

    /// <summary>Adds a cost item after (or with ervoor, before) the row.</summary>
    public bool RijToevoegen(int rijNr, bool ervoor)
    {
        if (AlleenLezen()) return false;
        int stu = ervoor ? StuIndex(rijNr) - 1 : StuIndex(rijNr);
        if (m_VolgendeRijSpeciaal)
        {
            m_VolgendeRijSpeciaal = false;
            _Begroting.MaakElement(Math.Max(0, stu), stu <= 0);
            return true;
        }
        _Begroting.MaakKostenpostRegel(Math.Max(0, stu), stu <= 0);
        return true;
    }

    public bool RijToevoegen(int rijNr) => RijToevoegen(rijNr, false);

    public bool RijVerwijderen(int rijNr)
    {
        if (AlleenLezen() || GeefBegrotingsRegel(rijNr) == null) return false;
        _Begroting.VerwijderBegrotingsRegel(StuIndex(rijNr), EBgrRegelVerwijderen.Normaal);
        return true;
    }

    #endregion

    #region wijzigingen

    /// <summary>Whether the column takes part when two estimates are compared: all stored values do.</summary>
    public bool KolomVergelijkbaar(int kolomNr) => kolomNr >= 0 && kolomNr < AantalKolommen();

    /// <summary>
    /// Reports the rows changed since viewVersie (every calculation can change totals anywhere in
    /// the structure, so all rows of a newer version) and brings viewVersie up to date.
    /// </summary>
    public void GewijzigdeRijen(GewijzigdeRijDlgte dlgte, ref int viewVersie)
    {
        if (viewVersie == _Begroting._Versie) return;
        for (int rij = 0; rij < AantalRijen(); rij++) dlgte(rij);
        viewVersie = _Begroting._Versie;
    }

    #endregion
}
