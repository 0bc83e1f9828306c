using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>
/// An estimate. Holds the header data, the structure of lines (index 0 is the top element _REl,
/// which carries the totals of the lines), resources, wages, currencies, general and user data,
/// the tail sheet, documents and measurement sheets. Rekenen calculates the amounts; changes go
/// through commands (BOpdracht) so they can be undone.
/// </summary>
public partial class BBegroting : IBegroting
{
    private readonly IMaxIdBepaler m_MaxIdBepaler;
    private readonly BXtoKst m_XtoKst;
    private readonly List<BegrotingDocument> m_Documenten = new();
    private int m_VolgendId;
    private IStructuur m_Stu;

    /// <summary>A new, empty estimate in the given base currency (a top element and nothing else).</summary>
    public BBegroting(string naam, BDocValuta basisValuta, IMaxIdBepaler maxIdBepaler)
        : this(naam, EBgrTpe.Traditioneel, 0.0, DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture),
            null, basisValuta, maxIdBepaler)
    {
        var bStu = (BStructuur)m_Stu;
        var rel = new BElement(GeefVolgendId(), _VltId, BegrotingsValuta) { _Omschrijving = naam ?? string.Empty };
        var regel = new BStructuurRegel(rel._Id, EOnderbouwing.Element, 0);
        rel._BgrGezant = _Gezant;
        rel._Uln = new BUurloonBVzl { Begroting = this };
        regel.SetRegel(rel);
        bStu.Lijst.Add(regel);
    }

    /// <summary>An estimate as read from its header: type, hours, date and stored totals.</summary>
    public BBegroting(string naam, EBgrTpe tpe, double totUur, string? datum, BXtoKst? xtoKst, BDocValuta? basisValuta, IMaxIdBepaler maxIdBepaler)
    {
        _Naam = naam ?? string.Empty;
        _Tpe = tpe;
        m_TotUurGelezen = totUur;
        _Dtm = datum ?? string.Empty;
        _BasisValuta = basisValuta ?? GeefStdBasisValuta();
        m_XtoKst = new BXtoKst(_BasisValuta._VltId, _BasisValuta._ValutaVzl);
        if (xtoKst != null) m_XtoKst.KopieerVan(xtoKst);
        m_MaxIdBepaler = maxIdBepaler ?? new BegrotingMaxIdBepaler();
        _Gezant = new BGezant(this);
        _Mid.Begroting = this;
        m_Stu = new BStructuur(this);
        _Bbd = new BBegrotingBlad(this);
        // The estimate is the document of its own measurement sheet models (none yet).
        _MeetstaatModelVzl = new BMeetstaatModelVzl(this);
        _RawInfo = new BRawInfo(this);
        _VstTot = new BBedrag(_VltId);
        _TotaalMjob = new BBedrag(_VltId);
        _TotaalContanteWaarde = new BBedrag(_VltId);
        _TotaalInvestering = new BBedrag(_VltId);
        MiddelGewijzigd = m => { m_MoetRekenen = true; };
    }

    /// <summary>Setting: a new line takes the code of the element it is made under.</summary>
    public static bool _sVulCodeUitElement { get; set; }

    private double m_TotUurGelezen;
    private bool m_MoetRekenen;

    /// <summary>The euro, for an estimate without a currency of its own.</summary>
    public static BDocValuta GeefStdBasisValuta() => BDocValuta.MaakValuta(null, 0, "EUR", 1.0, "Euro", "€", "20020101");

    public static string GeefTypeAlsLeesbareTekst(EBgrTpe tpe) => tpe switch
    {
        EBgrTpe.Element => "Elementenbegroting",
        EBgrTpe.Raw => "RAW-begroting",
        _ => "Traditionele begroting"
    };

    #region kopgegevens

    public string _Naam { get; set; }

    public string _Oms { get; set; } = string.Empty;

    public EBgrTpe _Tpe { get; private set; }

    public int _Versie { get; set; } = 1;

    public string _Dtm { get; private set; }

    /// <summary>The date in the user's format (the stored form is yyyyMMdd).</summary>
    public string _Dtm_Toonbaar =>
        DateTime.TryParseExact(_Dtm, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d) ? d.ToString("d", CultureInfo.CurrentCulture)
        : DateTime.TryParse(_Dtm, out d) ? d.ToString("d", CultureInfo.CurrentCulture) : _Dtm;

    public string _Gebruiker { get; set; } = string.Empty;

    public string _RKOrg { get; set; } = string.Empty;

    public string _RawVoorblad { get; set; } = string.Empty;

    public string _RawInschrijfBiljet { get; set; } = string.Empty;

    public int _ProjectId { get; set; }

    public int _Frequentie { get; set; }

    public int _InvoegIndicatie { get; set; }

    public int _ActualisatieIndicatie { get; set; }

    public int _TotaalIndicatie { get; set; }

    public Guid _ExternalId { get; set; }

    public Guid _VendorConnectionId { get; set; }

    /// <summary>The unique id of the estimate, kept in its general data.</summary>
    public string _BegrotingsGuid
    {
        get
        {
            var g = _Bgv.GeefBegrotingsGegeven("_UNIEKEBEGROTINGGUID");
            if (g == null)
            {
                g = _Bgv.MaakBegrotingsGegeven("_UNIEKEBEGROTINGGUID", EGgvTpe.Guid, "Unieke begroting");
                g._Wde = Guid.NewGuid().ToString();
            }
            return g._Wde;
        }
    }

    public string _BestandLicentie => _Bgv.GeefBegrotingsGegeven("LICENTIE")?._Wde ?? string.Empty;

    public int _MeetstaatVersie { get; private set; }

    // The options, rates, areas and cost databases below are kept in the general data (_Bgv),
    // under the names the general data dialog knows them by, so every store keeps them with that
    // data; an option is "J" when on.

    /// <summary>Uniform (UMC) coding of resources is on.</summary>
    public bool _Umc { get => GeefVlag("UMC"); private set => ZetVlag("UMC", "Uniforme middelcodering", value); }

    public bool _ElementenOp0 { get => GeefVlag("ELEMENTEN_OP_0"); private set => ZetVlag("ELEMENTEN_OP_0", "Elementen op 0", value); }

    public bool _Bbd_BgrPostToepassen { get => GeefVlag("BBD_BGRPOSTTOEPASSEN"); set => ZetVlag("BBD_BGRPOSTTOEPASSEN", "Begrotingsposten toepassen", value); }

    public bool _BtwToepassen { get => GeefVlag("BTWTOEPASSEN"); private set => ZetVlag("BTWTOEPASSEN", "Btw toepassen", value); }

    public bool _KlantkortingToepassen { get => GeefVlag("KLTKRT_TOEPASSEN"); private set => ZetVlag("KLTKRT_TOEPASSEN", "Klantkorting toepassen", value); }

    public bool _VastPrijsToepassen { get => GeefVlag("VASTPRIJSTOEPASSEN"); private set => ZetVlag("VASTPRIJSTOEPASSEN", "Vaste prijs toepassen", value); }

    public bool _VasteHoeveelheidIndicatieToepassen { get => GeefVlag("VASTE_HVH_TOEPASSEN"); private set => ZetVlag("VASTE_HVH_TOEPASSEN", "Vaste hoeveelheid toepassen", value); }

    public double _BtwHoog { get => GeefGetal("BTWHOOG", 21.0); set => ZetGetal("BTWHOOG", "Btw hoog", value); }

    public double _BtwLaag { get => GeefGetal("BTWLAAG", 9.0); set => ZetGetal("BTWLAAG", "Btw laag", value); }

    public double _BrutoGebouwInhoud { get => GeefGetal("BGI", 0.0); set => ZetGetal("BGI", "Bruto gebouwinhoud", value); }

    public double _BrutoVloerOppervlak { get => GeefGetal("BVO", 0.0); set => ZetGetal("BVO", "Bruto vloeroppervlak", value); }

    public int _HoogsteNiveau => GeefHoogsteElNiveau();

    public string _NiveauTekens { get => GeefTekst("NIVEAUTEKENS"); private set => ZetTekst("NIVEAUTEKENS", "Niveautekens", value); }

    public string _ElementenBoekNaam { get; set; } = string.Empty;

    public string _PrijzenBoekNaam { get; set; } = string.Empty;

    public string _LevPrijzenBoekNaam { get; set; } = string.Empty;

    public IBegroting? _PrijzenBoek { get; private set; }

    public IBegroting? _LevPrijzenBoek { get; private set; }

    public BestandBestaat? _BestaatElementenBoek { get; set; }

    public BestandBestaat? _BestaatPrijzenBoek { get; set; }

    public string _KostenbestandEigenschappenNieuwbouw { get => GeefTekst("KBNIEUWBOUW"); set => ZetTekst("KBNIEUWBOUW", "Kostenbestand nieuwbouw", value); }

    public string _KostenbestandEigenschappenOnderhoud { get => GeefTekst("KBONDERHOUD"); set => ZetTekst("KBONDERHOUD", "Kostenbestand onderhoud", value); }

    public string _KostenbestandOnderhoudParameters { get => GeefTekst("KBONDERHOUDPARA"); private set => ZetTekst("KBONDERHOUDPARA", "Onderhoudparameters", value); }

    private BBrinkKostenbestandEigenschappen? m_BrinkKostenbestandOnderhoud;

    public BBrinkKostenbestandEigenschappen _BrinkKostenbestandEigenschappenOnderhoud
    {
        get => m_BrinkKostenbestandOnderhoud ??= new BBrinkKostenbestandEigenschappen(_KostenbestandEigenschappenOnderhoud, _KostenbestandOnderhoudParameters);
        set => m_BrinkKostenbestandOnderhoud = value;
    }

    public BBrinkKostenbestandEigenschappen _SyratorKostenbestandEigenschappenOnderhoud => _BrinkKostenbestandEigenschappenOnderhoud;

    public bool _MjobContanteWaardeIsActueel { get; set; }

    public string _OpmBgr { get; set; } = string.Empty;

    public string _OpmBbd { get; set; } = string.Empty;

    public string _OpmMid { get; set; } = string.Empty;

    public string _OpmMgb { get; set; } = string.Empty;

    public string _OpmUurl { get; set; } = string.Empty;

    public string _OpmRTot { get; set; } = string.Empty;

    public string _OpmRVen { get; set; } = string.Empty;

    public BContext? _Context { get; set; }

    public BGezant _Gezant { get; }

    public List<string> _LogboekMeldingen { get; } = new();

    private string GeefTekst(string naam) => _Bgv.GeefBegrotingsGegeven(naam)?._Wde ?? string.Empty;

    private void ZetTekst(string naam, string oms, string waarde) => _Bgv.MaakBegrotingsGegeven(naam, EGgvTpe.Tekst, oms)._Wde = waarde ?? string.Empty;

    private bool GeefVlag(string naam) => GeefTekst(naam) == "J";

    private void ZetVlag(string naam, string oms, bool waarde) => ZetTekst(naam, oms, waarde ? "J" : "N");

    private double GeefGetal(string naam, double standaard) =>
        double.TryParse(GeefTekst(naam), NumberStyles.Float, CultureInfo.InvariantCulture, out double getal) ? getal : standaard;

    private void ZetGetal(string naam, string oms, double waarde) =>
        _Bgv.MaakBegrotingsGegeven(naam, EGgvTpe.Getal, oms)._Wde = waarde.ToString("R", CultureInfo.InvariantCulture);

    #endregion

    #region valuta en bedragen

    public BDocValuta _BasisValuta { get; private set; }

    public int _VltId => _BasisValuta._VltId;

    public string _VltAanduiding
    {
        get => _BasisValuta._Aanduiding;
        set
        {
            var valuta = BegrotingsValuta.OfType<BDocValuta>().FirstOrDefault(v => v._Aanduiding == value);
            if (valuta != null) _BasisValuta = valuta;
        }
    }

    public IList<BValutaDeco> BegrotingsValuta => _BasisValuta._ValutaVzl;

    /// <summary>Total hours: from the top element once calculated, else as read.</summary>
    public double _TotUur => _REl != null && (_REl._TotUur != 0 || m_TotUurGelezen == 0) ? _REl._TotUur : m_TotUurGelezen;

    public BBedrag _BgrNto => m_XtoKst[EXto.Netto, EKst.Totaal];

    public BBedrag _BgrBto => m_XtoKst[EXto.Bruto, EKst.Totaal];

    /// <summary>Fixed end total (vast eindtotaal); 0 when none is set.</summary>
    public BBedrag _VstTot { get; private set; }

    public BBedrag _TotaalMjob { get; }

    public BBedrag _TotaalContanteWaarde { get; }

    public BBedrag _TotaalInvestering { get; }

    public BAfgerondRekenen _AfgerondRekenen { get; private set; } = new();

    public BRawInfo _RawInfo { get; }

    public BXtoKst _XtoKst => m_XtoKst;

    public BBedrag GeefXtoKst(EXto xto, EKst kst) => m_XtoKst[xto, kst];

    public BValutaDeco? GeefValutaMetId(int vltId) => BegrotingsValuta.FirstOrDefault(v => v._VltId == vltId);

    public bool HeeftMeerdereValuta() => BegrotingsValuta.Count > 1;

    /// <summary>The currencies that are used by resources (and the base currency).</summary>
    public HashSet<int> _GebruikteValuta { get; } = new();

    public void BerekenValutaGebruik()
    {
        _GebruikteValuta.Clear();
        _GebruikteValuta.Add(_VltId);
        foreach (var m in _Mid._Lijst) _GebruikteValuta.Add(m._VltId);
    }

    /// <summary>Removes the currencies that no resource uses (the base currency stays).</summary>
    public void ValutaOpschonen()
    {
        BerekenValutaGebruik();
        foreach (var v in BegrotingsValuta.Where(v => !_GebruikteValuta.Contains(v._VltId)).ToList())
            BegrotingsValuta.Remove(v);
    }

    #endregion

    #region onderdelen

    public IStructuur _Stu
    {
        get => m_Stu;
        set
        {
            m_Stu = value;
            foreach (var r in m_Stu.Lijst)
                if (r._Regel is BBegrotingsRegel b) b._BgrGezant = _Gezant;
            if (_REl != null && _REl._Uln is not BUurloonBVzl)
            {
                var uln = new BUurloonBVzl { Begroting = this };
                foreach (var u in _REl._Uln._Vzl) uln.ToevoegenUurloon(u);
                _REl._Uln = uln;
            }
        }
    }

    public BElement _REl => m_Stu._Aantal > 0 ? m_Stu.LeesBegrotingsRegel(0)._Regel as BElement ?? null! : null!;

    public BMiddelVzl _Mid { get; } = new();

    public BBegrotingsGegevenVzl _Bgv { get; } = new();

    public BGebruikersGegevenVzl _Ggv { get; } = new();

    public IBegrotingBlad _Bbd { get; set; }

    public BOpdrachtVzl _OpdrachtVzl { get; } = new();

    public IOpdrachtValidator? _OpdrachtValidator { get; set; }

    public EActieContext _ActieContext { get; private set; }

    public void SetActieContext(EActieContext actieContext) => _ActieContext = actieContext;

    public IMeetstaatModelVzl? _MeetstaatModelVzl { get; set; }

    public IList<BMeetstaat> _Meetstaten { get; } = new List<BMeetstaat>();

    public IList<BMeetstaatKoppeling> _MeetstaatKoppelingen { get; } = new List<BMeetstaatKoppeling>();

    public BMetingen _Metingen => _BgrMetingen;

    public BMetingen _BgrMetingen { get; set; } = new();

    public IMeetstaatLezer? MeetstaatLezer { get; set; }

    public IBegrotingBerekendHandler? BegrotingBerekendHandler { get; set; }

    /// <summary>Called by a resource that changed: the cost items using it are calculated again at the next Rekenen.</summary>
    public MiddelGewijzigdDlgte MiddelGewijzigd { get; }

    /// <summary>The wages of the estimate (kept at the top element).</summary>
    public BUurloonBVzl GeefUurloonBVzl()
    {
        if (_REl._Uln is not BUurloonBVzl uln)
        {
            uln = new BUurloonBVzl { Begroting = this };
            foreach (var u in _REl._Uln._Vzl) uln.ToevoegenUurloon(u);
            _REl._Uln = uln;
        }
        uln.Begroting ??= this;
        return uln;
    }

    #endregion

    #region ids en regels

    /// <summary>Takes the next free id from the store (the highest id in use plus one).</summary>
    public void GeefNieuwId()
    {
        m_VolgendId = Math.Max(m_VolgendId, m_MaxIdBepaler.BepaalMaxId(this) + 1);
    }

    /// <summary>A new id for a line, resource or link of this estimate.</summary>
    public int GeefVolgendId()
    {
        if (m_VolgendId == 0) m_VolgendId = m_Stu == null || m_Stu._Aantal == 0 ? 1 : m_MaxIdBepaler.BepaalMaxId(this) + 1;
        return m_VolgendId++;
    }

    public IBegrotingsRegel? GeefBegrotingsRegel(int index) => index >= 0 && index < m_Stu._Aantal ? m_Stu.LeesBegrotingsRegel(index)._Regel : null;

    public IEnumerable<IBegrotingsRegel> GeefSelectieBegrotingsRegels(BSelectie selectie)
    {
        foreach (int i in selectie.GeefIndexen())
            if (i >= 0 && i < m_Stu._Aantal && GeefBegrotingsRegel(i) is { } r)
                yield return r;
    }

    public BMiddel? GeefMiddel(int midId) => _Mid.ZoekMiddel(midId);

    /// <summary>The resource with the given code (or description), or null.</summary>
    public BMiddel? GeefMiddel(string midCde) =>
        _Mid.GeefMiddelMetCode(midCde) ?? _Mid._Lijst.FirstOrDefault(m => string.Equals(m._Oms, midCde, StringComparison.CurrentCultureIgnoreCase));

    /// <summary>The resource of a cost item; a resource that is missing is made empty for it.</summary>
    public BMiddel? GeefMiddel(int midId, int ktpId)
    {
        var middel = _Mid.ZoekMiddel(midId);
        if (middel == null)
        {
            middel = new BMiddel(midId, _VltId);
            middel.MiddelGewijzigdFunctie(MiddelGewijzigd);
            _Mid._Lijst.Add(middel);
            _Gezant.LogboekMelding($"Middel {midId} van kostenpost {ktpId} ontbreekt; een leeg middel is gemaakt.");
        }
        return middel;
    }

    public bool HeeftLegeElementCodes(BBegrotingsRegel.EGegeven codeKolom)
    {
        for (int i = 1; i < m_Stu._Aantal; i++)
            if (m_Stu[i]._Tpe == EOnderbouwing.Element && string.IsNullOrWhiteSpace(GeefBegrotingsRegel(i)?.GeefString(codeKolom, false)))
                return true;
        return false;
    }

    public int GeefHoogsteElNiveau()
    {
        int max = 0;
        for (int i = 0; i < m_Stu._Aantal; i++)
            if (m_Stu[i]._Tpe == EOnderbouwing.Element) max = Math.Max(max, m_Stu[i]._Niveau);
        return max;
    }

    public int GeefHoogsteElNiveau(BSelectie selectie)
    {
        int max = 0;
        foreach (int i in selectie.GeefIndexen())
            if (i < m_Stu._Aantal && m_Stu[i]._Tpe == EOnderbouwing.Element) max = Math.Max(max, m_Stu[i]._Niveau);
        return max;
    }

    public bool GebruiktProdFact() => HeeftProductieFactor();

    public bool HeeftProductieFactor()
    {
        for (int i = 0; i < m_Stu._Aantal; i++)
            if (GeefBegrotingsRegel(i)?._HeeftProductieFactor == true) return true;
        return false;
    }

    public bool HeeftKostenbestandOnderhoud() => !string.IsNullOrEmpty(_KostenbestandEigenschappenOnderhoud);

    /// <summary>False when the fixed-price indicator is on while a fixed end total is set as well.</summary>
    public bool ControleerOpVastPrijsIndicatie() => !(_VastPrijsToepassen && _VstTot.Waarde != 0);

    /// <summary>True when a surcharge line follows the line at startIndex.</summary>
    public bool BgrHeeftOpslagposten(int startIndex)
    {
        for (int i = Math.Max(startIndex, 0); i < m_Stu._Aantal; i++)
            if (m_Stu[i]._Tpe == EOnderbouwing.Opslagpost) return true;
        return false;
    }

    /// <summary>A copy of the estimate with its header, resources, wages and tail, but without lines under the top element.</summary>
    public IBegroting KopierenExclusiefRegels()
    {
        var kopie = new BBegroting(_Naam, _BasisValuta, new BegrotingMaxIdBepaler())
        {
            _Oms = _Oms,
            _Gebruiker = _Gebruiker,
            _Bbd_BgrPostToepassen = _Bbd_BgrPostToepassen,
            _BtwHoog = _BtwHoog,
            _BtwLaag = _BtwLaag
        };
        kopie._Tpe = _Tpe;
        kopie._Bbd = _Bbd;
        foreach (var m in _Mid._Lijst) kopie._Mid._Lijst.Add(m);
        foreach (var u in GeefUurloonBVzl()._Vzl) kopie.GeefUurloonBVzl().ToevoegenUurloon(u);
        foreach (var g in _Bgv) kopie._Bgv.ToevoegenBegrotingsGegeven(g, true);
        foreach (var g in _Ggv) kopie._Ggv.ToevoegenGebruikersGegeven(g, true);
        return kopie;
    }

    /// <summary>A full copy (lines included) of an estimate.</summary>
    public static IBegroting MaakKopie(IBegroting bron)
    {
        var kopie = (BBegroting)((BBegroting)bron).KopierenExclusiefRegels();
        var alles = new BSelectie(1, bron._Stu._Aantal);
        kopie.KopieerBegrotingsRegels(bron, alles, -1, 1, false);
        kopie.Rekenen(ERekendiepte.Alles);
        return kopie;
    }

    #endregion

    #region documenten

    public IEnumerable<BegrotingDocument> GeefDocumenten() => m_Documenten;

    /// <summary>Adds a document; false when there is one with that name already.</summary>
    public bool DocumentToevoegen(BegrotingDocument document)
    {
        if (document == null || m_Documenten.Any(d => string.Equals(d.Naam, document.Naam, StringComparison.OrdinalIgnoreCase) && d.Status != BewaarItemMutatieStatus.Verwijderd))
            return false;
        m_Documenten.Add(document);
        return true;
    }

    public bool DocumentenGeopend() => m_Documenten.Any(d => d.IsInBewerking());

    #endregion

    #region meetstaten

    public int GeefAantalMeetstaten() => _Meetstaten.Count;

    /// <summary>The number of measurement sheets of this estimate made with this model.</summary>
    public int GeefAantalMeetstaten(IMeetstaatModel model) => _Meetstaten.Count(m => ReferenceEquals(m._Model, model) || (model != null && m._Model?._Naam == model._Naam));

    public BMeetstaat? GeefMeetstaat(int mstId) => _Meetstaten.FirstOrDefault(m => m._Id == mstId);

    public BMeetstaatKoppeling? ZoekMeetstaatKoppeling(int mstKid) =>
        mstKid == 0 ? null : _MeetstaatKoppelingen.FirstOrDefault(k => k._Id == Math.Abs(mstKid) && !k._Verwijderd);

    public BMeetstaat? GeefMeetstaat(IBegrotingsRegel regel) => GeefMeetstaat(regel, out _);

    public BMeetstaat? GeefMeetstaat(IBegrotingsRegel regel, out BMeetstaatKoppeling? koppeling)
    {
        koppeling = ZoekMeetstaatKoppeling(regel?._MstKid ?? 0);
        return koppeling == null ? null : GeefMeetstaat(koppeling._MstId);
    }

    public int GeefMeetstaatId(IBegrotingsRegel regel) => GeefMeetstaat(regel)?._Id ?? 0;

    public void LeesMeetstaat(BMeetstaat meetstaat) => MeetstaatLezer?.LeesMeetstaat(meetstaat);

    /// <summary>Index of the first line linked to the measurement sheet; -1 when none is.</summary>
    public int ZoekEerstGekoppeldeBgrRegel(int mstId)
    {
        for (int i = 0; i < m_Stu._Aantal; i++)
        {
            var r = GeefBegrotingsRegel(i);
            if (r != null && r._MstKid != 0 && ZoekMeetstaatKoppeling(r._MstKid)?._MstId == mstId) return i;
        }
        return -1;
    }

    public void VerhoogMeetstaatVersie() => _MeetstaatVersie++;

    public BMeting? GeefMeting(int metingId)
    {
        if (metingId <= 0) return null;
        for (int i = 0; i < m_Stu._Aantal; i++)
        {
            var r = GeefBegrotingsRegel(i);
            if (r is BElement e && e._Oid == metingId) return e._Meting;
            if (r is BKostenpost k && k._Oid == metingId) return k._Meting;
        }
        return null;
    }

    public BMeting? GeefMeting(Guid metingGuid)
    {
        if (metingGuid == Guid.Empty) return null;
        for (int i = 0; i < m_Stu._Aantal; i++)
        {
            var r = GeefBegrotingsRegel(i);
            if (r is BElement e && e._MtnGuid == metingGuid) return e._Meting;
            if (r is BKostenpost k && k._MtnGuid == metingGuid) return k._Meting;
        }
        return null;
    }

    /// <summary>
    /// Puts the result of a graphic measurement object on the estimate line at
    /// <paramref name="stuIndex"/>: the line gets (or keeps) its measurement and the object is added
    /// to it when asked. The quantity itself is written by the caller.
    /// </summary>
    public void DigitMetingHoeveelheid(IList<BMeting> verwijderdeMetingen, int stuIndex, BGrafischObject grafischObject,
        BucDigitObjectDlgte? digitObjectDlgte, bool voegToe, bool herrekenen)
    {
        var regel = GeefBegrotingsRegel(stuIndex);
        if (regel == null) return;
        if (regel._Meting == null)
        {
            var meting = new BMeting(Guid.NewGuid(), BMeting.GeefNieuwMetingId(), EMetingProvider.DGT, grafischObject._SchaalX, grafischObject._SchaalY);
            regel._Meting = meting;
            if (regel is BElement e) e._MtnGuid = meting._MtnGuid;
            if (regel is BKostenpost k) k._MtnGuid = meting._MtnGuid;
            verwijderdeMetingen?.Remove(meting);
        }

        if (voegToe && regel._Meting.GeefGrafischObject(grafischObject._GrafischObjectId) == null)
        {
            regel._Meting.ToevoegenGrafischObject(grafischObject);
            digitObjectDlgte?.Invoke(grafischObject, EDigitObjectActie.Toevoegen);
        }

        if (herrekenen)
        {
            regel._Meting.ZetMutatieStatus(BewaarItemMutatieStatus.Gewijzigd);
        }
    }

    /// <summary>
    /// How the measurement sheets are linked to BIM: a sheet row measured with the old BIM link gives
    /// <see cref="EBimMeetstaatKoppelVersie.OudeMeetstatenKoppel"/>, one measured with a 2D/3D measuring or
    /// sharing program <see cref="EBimMeetstaatKoppelVersie.GroteWalMeetstaat"/>; otherwise none.
    /// </summary>
    public EBimMeetstaatKoppelVersie GeefBimKoppelVersie()
    {
        var versie = EBimMeetstaatKoppelVersie.Geen;
        foreach (BMeetstaat meetstaat in _Meetstaten)
        {
            foreach (BMeetstaatRegel regel in meetstaat._Regels)
            {
                switch (regel._Meting?._MetingProvider)
                {
                    case EMetingProvider.BIM:
                        return EBimMeetstaatKoppelVersie.OudeMeetstatenKoppel;
                    case EMetingProvider.M2D or EMetingProvider.M3D or EMetingProvider.Vib or EMetingProvider.Lcb:
                        versie = EBimMeetstaatKoppelVersie.GroteWalMeetstaat;
                        break;
                }
            }
        }
        return versie;
    }

    /// <summary>
    /// Keeps a measurement link: it is (again) among the links and no longer among the removed ones.
    /// </summary>
    public void MetingKoppeling(IList<BMetingKoppeling> koppelingen, IList<BMetingKoppeling> verwijderdeKoppelingen, BMetingKoppeling koppeling)
    {
        verwijderdeKoppelingen?.Remove(koppeling);
        if (!koppelingen.Contains(koppeling)) koppelingen.Add(koppeling);
    }

    #endregion
}
