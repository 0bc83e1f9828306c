/*
 * Common base for a begroting kept in table-based storage. Derived classes open and read the
 * begroting, create each table through the Maak methods and supply the storage-specific steps.
 * This class holds the begroting, its reference price books and the lazily resolved services, and
 * runs the write order in SchrijfTabellen. The void Maak methods must fill the matching m_ table
 * field, because the write steps dereference those fields right after calling them. m_TradDatabase
 * and m_MetingDb must be set by the derived class before any member that reads them is used.
 */
using System.IO;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Brink;
using Microsoft.Extensions.Logging;

namespace TalviNix.Data;

/// <summary>
/// De gemeenschappelijke basis van een begroting in een tabel-georganiseerde opslag (SQL Server):
/// de begroting zelf, de tabellen waarin ze staat en het opslaan daarvan. Een afgeleide klasse
/// maakt de tabellen en leest de begroting; deze klasse schrijft de tabellen in vaste volgorde.
/// </summary>
public abstract class BegrotingDb : IBegrotingDb
{
    #region Enums

    /// <summary>
    /// Of these values, only Reservekopie changes anything in the shown writing steps: it turns
    /// verwerken off in SchrijfTabellen. The parameterless save path uses Normaal.
    /// </summary>
    public enum EOpslagMethode
    {
        Normaal,
        Reservekopie,
        SynchroonMetOpschonen,
        AsynchroonZonderOpschonen,
    }

    /// <summary>
    /// Returned by GeefBegrotingOpenStatus. GeefGebruiker treats every value other than
    /// OpenVoorAlleGebruikers as "in use by someone".
    /// </summary>
    public enum EOpenBegrotingStatus
    {
        OpenVoorAlleGebruikers,
        GealloceerdDoorIxtavoProces,
        GealloceerdMaarNietGebruikt,
        GeopendDoorAndereProcesHost,
    }

    /// <summary>
    /// Chooses which reference database GeefBegrotingMskControle checks: the price book or the
    /// delivery programme.
    /// </summary>
    public enum ReferentiePrijzenboek
    {
        Prijzenboek,
        Leveringsprogramma,
    }

    /// <summary>Hoeveel van de begroting in het geheugen staat.</summary>
    protected enum EIngelezen
    {
        Niets,
        Sjabloon,
        Alles,
    }

    #endregion

    #region Velden

    protected IBegroting? m_Begroting;
    /// <summary>
    /// Starts as null! and is set by the derived class. _AlleenLezen, IsOpen, KanOpenen and
    /// _LocatieType all dereference it.
    /// </summary>
    protected IBrinkDatabase m_TradDatabase = null!;
    protected IMeetstaatModelDb? m_MeetstaatModelDb;
    protected IMeetstaatDb? m_MeetstaatDb;
    /// <summary>
    /// Also set by the derived class. LeesMeting and VerwijderMetingen use it without a null check.
    /// </summary>
    protected IMetingDb m_MetingDb = null!;
    protected int m_Versie;
    protected EIngelezen m_Ingelezen = EIngelezen.Niets;
    protected bool m_KanInlezen = true;

    /// <summary>
    /// Table fields, each filled by its void Maak method. VerwijderRegels and SchrijfRegels create
    /// a table only when its field is still null, so a table made once is reused on later saves.
    /// </summary>
    protected IBgrTabel? m_BgrTabel;
    protected ICmtTabel? m_CmtTabel;
    protected IEltTabel? m_EltTabel;
    protected IKtpTabel? m_KtpTabel;
    protected IMidTabel? m_MidTabel;
    protected IOspTabel? m_OspTabel;
    protected IUlcTabel? m_UlcTabel;
    protected IVzpTabel? m_VzpTabel;

    private bool m_Verstoord;
    /// <summary>
    /// Opened by OpenPrijzenBoek or OpenLevPrijzenBoek, and dropped again by the matching Wijzig
    /// method.
    /// </summary>
    private IBegrotingDb? m_PrijzenBoekDb;
    private IBegrotingDb? m_LevPrijzenBoekDb;

    private ILogger? m_Logger;
    private IServerMap? m_ServerMap;
    private IBStatics? m_Statics;
    private ILanraVan? m_LanraVan;
    private ILogboek? m_Logboek;
    private IApplicatie? m_Applicatie;
    private IFileUtilities? m_FileUtilities;
    private IBucStatusbar? m_BucStatusbar;
    private IMeldingVenster? m_MeldingVenster;
    private IVoortgangsBalk? m_VoortgangsBalk;
    private IMeetstaatModelDbMaker? m_MeetstaatModelDbMaker;

    #endregion

    #region Diensten

    // De diensten worden pas bij het eerste gebruik opgehaald: niet elke opslag kent ze allemaal.
    protected ILogger _logger => m_Logger ??= IoC.ResolveLogger<BegrotingDb>();
    protected IServerMap _serverMap => m_ServerMap ??= IoC.Resolve<IServerMap>();
    protected IBStatics _statics => m_Statics ??= IoC.Resolve<IBStatics>();
    protected ILanraVan _lanraVan => m_LanraVan ??= IoC.Resolve<ILanraVan>();
    protected ILogboek _logboek => m_Logboek ??= IoC.Resolve<ILogboek>();
    protected IApplicatie _applicatie => m_Applicatie ??= IoC.Resolve<IApplicatie>();
    protected IFileUtilities _fileUtilities => m_FileUtilities ??= IoC.Resolve<IFileUtilities>();
    protected IBucStatusbar _bucStatusbar => m_BucStatusbar ??= IoC.Resolve<IBucStatusbar>();
    protected IMeldingVenster _meldingVenster => m_MeldingVenster ??= IoC.Resolve<IMeldingVenster>();
    protected IVoortgangsBalk _voortgangsBalk => m_VoortgangsBalk ??= IoC.Resolve<IVoortgangsBalk>();
    protected IMeetstaatModelDbMaker _meetstaatModelDbMaker => m_MeetstaatModelDbMaker ??= IoC.Resolve<IMeetstaatModelDbMaker>();

    /// <summary>
    /// Het aantal structuurregels dat in één keer gelezen wordt; een kleinere begroting wordt na het
    /// lezen direct doorgerekend.
    /// </summary>
    protected int _SqlBlokGrootteLezen => _lanraVan.Sql_Blokgrootte_Opslaan?.Value ?? 4000;

    #endregion

    #region Eigenschappen

    public IBegroting? _Begroting => m_Begroting;

    public IBrinkDatabase TradDatabase => m_TradDatabase;

    /// <summary>
    /// Virtual and delegated to the database, so a derived class can change how read-only is
    /// decided. AlleenKleineBegrotingInDemomode sets it to true.
    /// </summary>
    public virtual bool _AlleenLezen
    {
        get => m_TradDatabase._AlleenLezen;
        set => m_TradDatabase.ZetAlleenLezen(value);
    }

    public bool _HeeftMeetstaatFouten { get; set; }

    /// <summary>De begroting is met een oudere versie opgeslagen en moet nog worden omgezet.</summary>
    public bool _Verouderd { get; protected set; }

    /// <summary>De begroting heeft een versie die dit programma niet kent.</summary>
    public bool _Onbekend { get; protected set; }

    public bool _Verstoord => m_Verstoord;

    public int _Versie => m_Versie;

    /// <summary>
    /// A database on a server counts as table storage; anything else counts as a document.
    /// </summary>
    public ELocatieType _LocatieType => m_TradDatabase._OnServer ? ELocatieType.Tabel : ELocatieType.Document;

    public IBegrotingDb? _PrijzenBoekDb => m_PrijzenBoekDb;

    public IBegrotingDb? _LevPrijzenBoekDb => m_LevPrijzenBoekDb;

    public IMetingDb _MetingDb => m_MetingDb;

    #endregion

    #region Lezen en openen

    public virtual BestandOpenenWelNietMogelijk KanOpenen(bool readCache)
    {
        // A null answer from the database becomes a fresh default object, so callers never receive
        // null.
        return m_TradDatabase.KanOpenen(readCache) ?? new BestandOpenenWelNietMogelijk();
    }

    public virtual bool IsOpen() => m_TradDatabase.IsOpen();

    /// <summary>Een begroting zonder regels.</summary>
    public abstract bool IsLeeg();

    /// <summary>
    /// Without an argument the whole begroting is read.
    /// </summary>
    public bool Inlezen() => Inlezen(true);

    public abstract bool Inlezen(bool allesLezen);

    public abstract bool LeesBegroting();

    /// <summary>
    /// Leest de meetstaatmodellen en de meetstaten van de begroting in. Een meetstaat die naar een
    /// onbekend model verwijst wordt gemeld via _HeeftMeetstaatFouten.
    /// </summary>
    public virtual void LeesMeetstaten()
    {
        // Without a begroting or a meetstaat store nothing is read, and _HeeftMeetstaatFouten
        // keeps its previous value.
        if (m_Begroting == null || m_MeetstaatDb == null)
        {
            return;
        }

        // The models are read first because each meetstaat is resolved against _MeetstaatModelVzl
        // in the next step. Without a model store, the collection already on the begroting is
        // used.
        m_MeetstaatModelDb?.Lezen(m_Begroting._MeetstaatModelVzl);

        var meetstaten = new List<BMeetstaat>();
        // Reading goes into a temporary list. The begroting's collection is cleared only after
        // that call returns, so a failing read leaves the old meetstaten in place.
        m_MeetstaatDb.LeesMeetstaten(meetstaten, m_Begroting._MeetstaatModelVzl!, m_Begroting, out bool melding);
        m_Begroting._Meetstaten.Clear();
        foreach (var meetstaat in meetstaten)
        {
            m_Begroting._Meetstaten.Add(meetstaat);
        }

        // Overwritten on every full read, so a clean read clears an earlier error flag.
        _HeeftMeetstaatFouten = melding;
    }

    /// <summary>Leest één meting van de begroting; voor de leesfunctie van de begroting.</summary>
    protected BMeting? LeesMeting(int metingId) => m_MetingDb.LeesMeting(metingId);

    /// <summary>De valuta van de begroting zoals ze in de valutatabel staan.</summary>
    protected IList<BValutaDeco> LeesBegrotingsValutaTabelGegevens()
    {
        var bva = new List<BValutaDeco>();
        // A fresh currency table is made, read and closed within this call.
        IBvaTabel tabel = MaakBvaTabel();
        tabel.LeesBgrValuta(bva);
        tabel.Sluiten();
        return bva;
    }

    /// <summary>De versie waarmee de begroting is opgeslagen; een oudere versie wordt omgezet.</summary>
    public void WijzigVersie(int versie)
    {
        int oudeVersie = m_Versie;
        m_Versie = versie;
        // The first version set (old value 0) and any equal or higher version are only recorded.
        // For example, with m_Versie 12, WijzigVersie(10) sets _Verouderd and calls
        // Converteren(10).
        if (oudeVersie > 0 && versie < oudeVersie)
        {
            _Verouderd = true;
            Converteren(versie);
        }
    }

    /// <summary>
    /// In de demo-versie is alleen een kleine begroting toegestaan; een grotere wordt alleen-lezen.
    /// </summary>
    protected void AlleenKleineBegrotingInDemomode()
    {
        // With more than 100 structure lines in demo mode the begroting becomes read-only; 101
        // lines trigger it, 100 do not. The flag is never set back to false here.
        if (_applicatie.Demo && m_Begroting != null && m_Begroting._Stu._Aantal > c_MaxRegelsDemo)
        {
            _AlleenLezen = true;
        }
    }

    private const int c_MaxRegelsDemo = 100;

    #endregion

    #region Opslaan

    public bool Opslaan(bool sluiten = false)
    {
        // The short form saves only changes with the normal method.
        return Opslaan(true, sluiten, EOpslagMethode.Normaal);
    }

    public abstract bool Opslaan(bool alleenWijzigingen, bool sluiten, EOpslagMethode opslagMethode);

    /// <summary>
    /// Slaat een begroting die nog nergens staat voor het eerst op: de opslag wordt aangemaakt en
    /// alles wordt geschreven.
    /// </summary>
    public void OpslaanNieuw()
    {
        // The storage is created first, then everything is written with alleenWijzigingen false,
        // so every row is written, not just changed ones.
        Aanmaken();
        Opslaan(false, false, EOpslagMethode.Normaal);
    }

    public void OpslaanAls(string pad, BgrOpslaan bgrOpslaan)
    {
        // The two public forms differ only in the nieuw flag passed to the storage-specific
        // OpslaanAls.
        OpslaanAls(pad, false, bgrOpslaan);
    }

    public void OpslaanAlsNieuw(string pad, BgrOpslaan bgrOpslaan)
    {
        OpslaanAls(pad, true, bgrOpslaan);
    }

    /// <summary>
    /// Slaat een (nieuw gemaakte) opslag van de begroting volledig op. Met verwerken worden daarna de
    /// wijzigingen als verwerkt gemarkeerd; de documenten van de oorspronkelijke begroting gaan mee.
    /// </summary>
    public void OpslaanAls(bool verwerken, IBegrotingDb? origineleBegrotingDb = null)
    {
        // With no begroting nothing is written and no documents are copied.
        if (m_Begroting == null)
        {
            return;
        }

        // The whole begroting is written first, so the documents of the original have a place to
        // be copied to.
        OpslaanAlsSqlServer();
        if (origineleBegrotingDb != null)
        {
            KopieerBegrotingDocumenten(origineleBegrotingDb);
        }

        if (verwerken)
        {
            // Runs after all writes, so a later save with alleenWijzigingen skips rows that were
            // just stored.
            ZetMutatiestatusOngewijzigd(m_Begroting);
        }
    }

    /// <summary>
    /// Schrijft alle tabellen van de begroting. Verwijderde regels worden eerst verwijderd, daarna
    /// worden de kopgegevens, valuta, algemene gegevens, regels, uurlonen, het begrotingsblad en de
    /// meetstaten geschreven.
    /// </summary>
    protected virtual void SchrijfTabellen(bool alleenWijzigingen, EOpslagMethode opslagMethode, int timeoutInMin)
    {
        if (m_Begroting == null)
        {
            return;
        }

        // A backup copy is written with verwerken false. The flag goes to the hourly-wage writers
        // and to VerwijderMeetstaten.
        bool verwerken = opslagMethode != EOpslagMethode.Reservekopie;
        _voortgangsBalk.ZetVoortgangsBalkOpNul();

        // The begroting header is written before currency and general data, then the lines, the
        // begroting sheet and finally the meetstaten and their measurement data.
        SchrijfBgr();
        SchrijfValuta(alleenWijzigingen);
        SchrijfAlgemeneGegevens();

        // Only structure lines whose _Regel is a BBegrotingsRegel are included. The same list
        // feeds both steps below: VerwijderRegels takes the lines marked _Verwijderd and
        // SchrijfRegels takes the rest.
        var regels = m_Begroting._Stu.Lijst.Select(s => s._Regel).OfType<BBegrotingsRegel>().ToList();
        VerwijderRegels(regels);
        SchrijfRegels(regels, alleenWijzigingen, verwerken);

        SchrijfBegrotingsBlad();

        // Meetstaten are removed before the remaining ones are written, and SchrijfMetingData runs
        // last with phase 0.
        VerwijderMeetstaten(verwerken);
        SchrijfMeetstaten(alleenWijzigingen);
        SchrijfMetingData(0);
    }

    private void SchrijfValuta(bool alleenWijzigingen)
    {
        IBvaTabel bvaTabel = MaakBvaTabel();
        // Every currency of the begroting goes through one table, which is closed after the loop.
        foreach (var valuta in m_Begroting!.BegrotingsValuta)
        {
            bvaTabel.SchrijfBgrValutaDeco(valuta, alleenWijzigingen);
        }

        bvaTabel.Sluiten();
    }

    private void SchrijfAlgemeneGegevens()
    {
        // De algemene gegevens zijn klein: de tabel wordt geleegd en opnieuw geschreven.
        IAlgTabel algTabel = MaakAlgTabel();
        // The table is emptied and fully rewritten on every save, whatever alleenWijzigingen says:
        // first the begroting data, then the user data.
        algTabel.Legen();
        foreach (BBegrotingsGegeven gegeven in m_Begroting!._Bgv)
        {
            algTabel.SchrijfBegrotingsGegeven(gegeven);
        }

        foreach (BGebruikersGegeven gegeven in m_Begroting._Ggv)
        {
            algTabel.SchrijfGebruikersGegeven(gegeven);
        }

        algTabel.Sluiten();
    }

    private void VerwijderRegels(IList<BBegrotingsRegel> regels)
    {
        // Returns before any table is created when no line is marked deleted.
        var verwijderd = regels.Where(r => r._Verwijderd).ToList();
        if (verwijderd.Count == 0)
        {
            return;
        }

        if (m_EltTabel == null) MaakEltTabel();
        if (m_KtpTabel == null) MaakKtpTabel();
        if (m_CmtTabel == null) MaakCmtTabel();
        if (m_OspTabel == null) MaakOspTabel();
        if (m_VzpTabel == null) MaakVzpTabel();
        if (m_UlcTabel == null) MaakUlcTabel();

        var elementen = verwijderd.OfType<BElement>().Select(e => e._Id).ToList();
        // Elements are removed as one batch, then their verzamelposten and hourly wages by element
        // id. For example, deleted elements 5 and 9 give VerwijderElementen([5, 9]), followed by
        // both per-element removals for 5 and then for 9.
        m_EltTabel!.VerwijderElementen(elementen);
        foreach (int eltId in elementen)
        {
            m_VzpTabel!.VerwijderVerzamelposten(eltId);
            m_UlcTabel!.VerwijderUurlonen(eltId);
        }

        m_KtpTabel!.VerwijderKostenposten(verwijderd.OfType<BKostenpost>().Select(k => k._Id));
        m_CmtTabel!.VerwijderCommentaren(verwijderd.OfType<BCommentaar>().Select(c => c._Id));
        // Opslagposten are removed one id at a time, while kostenposten and comments go in one
        // call each.
        foreach (var opslagpost in verwijderd.OfType<BOpslagpost>())
        {
            m_OspTabel!.VerwijderOpslagpost(opslagpost._Id);
        }
    }

    private void SchrijfRegels(IList<BBegrotingsRegel> regels, bool alleenWijzigingen, bool verwerken)
    {
        // Only lines not marked deleted are written here; the deleted ones were handled by
        // VerwijderRegels.
        var aanwezig = regels.Where(r => !r._Verwijderd).ToList();

        if (m_EltTabel == null) MaakEltTabel();
        if (m_KtpTabel == null) MaakKtpTabel();
        if (m_CmtTabel == null) MaakCmtTabel();
        if (m_OspTabel == null) MaakOspTabel();
        if (m_MidTabel == null) MaakMidTabel();
        if (m_VzpTabel == null) MaakVzpTabel();
        if (m_UlcTabel == null) MaakUlcTabel();

        var elementen = aanwezig.OfType<BElement>().ToList();
        m_EltTabel!.SchrijfElementen(elementen, alleenWijzigingen);
        m_KtpTabel!.SchrijfKostenposten(aanwezig.OfType<BKostenpost>(), alleenWijzigingen);
        m_CmtTabel!.SchrijfCommentaarRegels(aanwezig.OfType<BCommentaar>(), alleenWijzigingen);
        m_OspTabel!.SchrijfOpslagposten(aanwezig.OfType<BOpslagpost>(), alleenWijzigingen);

        // De middelen horen bij de kostenposten; middelen die geen kostenpost meer gebruikt worden verwijderd.
        BMiddelVzl middelen = m_Begroting!._Mid;
        // Middelen come from the begroting's own _Mid list, not from the lines. Live ones are
        // written and those marked deleted are removed in the same step.
        m_MidTabel!.SchrijfMiddelen(middelen._Lijst.Where(m => !m._Verwijderd), alleenWijzigingen);
        m_MidTabel.VerwijderMiddelen(middelen._Lijst.Where(m => m._Verwijderd).ToList());

        // Verzamelposten en uurlonen staan per element (een element kan er meer hebben).
        m_VzpTabel!.ResetSchrijfId();
        m_VzpTabel.SchrijfVerzamelposten(elementen
            .SelectMany(e => e._Vzp._Vzl.Select(v => new KeyValuePair<int, BVerzamelpost>(e._Id, v)))
            .ToList());

        m_UlcTabel!.ResetSchrijfId();
        // Hourly wages of type C are written the same way, per element with the element id as key,
        // and also receive verwerken.
        m_UlcTabel.SchrijfUurlonenC(verwerken, elementen
            .SelectMany(e => e._Uln._Vzl.Select(u => new KeyValuePair<int, BUurloonC>(e._Id, u)))
            .ToList());

        IUlbTabel ulbTabel = MaakUlbTabel();
        // Hourly wages of type B come from the begroting as a whole rather than from the elements,
        // through their own table that is opened and closed here.
        ulbTabel.SchrijfUurlonenB(verwerken, m_Begroting.GeefUurloonBVzl());
        ulbTabel.Sluiten();

        IStuTabel stuTabel = MaakStuTabel();
        // The structure table is written after all line tables and honours alleenWijzigingen.
        stuTabel.SchrijfStructuur(m_Begroting._Stu, alleenWijzigingen);
        stuTabel.Sluiten();
    }

    private void SchrijfBegrotingsBlad()
    {
        IBbdTabel bbdTabel = MaakBbdTabel();
        // Like the general data, the begroting sheet is emptied and fully rewritten on every save.
        bbdTabel.Legen();
        foreach (BBegrotingBladSectie sectie in m_Begroting!._Bbd._Secties)
        {
            bbdTabel.SchrijfBegrotingBladSectie(sectie);
        }

        bbdTabel.Sluiten();
    }

    private void SchrijfMeetstaten(bool alleenWijzigingen)
    {
        if (m_MeetstaatDb == null || m_Begroting == null)
        {
            return;
        }

        // Models are saved before the meetstaten that refer to them, with alleenWijzigingen passed
        // on.
        m_MeetstaatModelDb?.Opslaan(m_Begroting._MeetstaatModelVzl, true, true, false, alleenWijzigingen);

        foreach (BMeetstaat meetstaat in m_Begroting._Meetstaten)
        {
            // For each meetstaat its own row is written first, then its measurements.
            m_MeetstaatDb.SchrijfMeetstaat(meetstaat, alleenWijzigingen);
            m_MeetstaatDb.SchrijfMeting(meetstaat, alleenWijzigingen);
        }

        // All links are copied into a BBewaarItemVzl, including those marked _Verwijderd, because
        // SchrijfKoppelingen takes that collection type.
        var koppelingen = new BBewaarItemVzl<BMeetstaatKoppeling>();
        foreach (BMeetstaatKoppeling koppeling in m_Begroting._MeetstaatKoppelingen)
        {
            koppelingen.Toevoegen(koppeling);
        }

        m_MeetstaatDb.SchrijfKoppelingen(koppelingen, alleenWijzigingen);
    }

    /// <summary>Verwijdert de metingen van een meetstaat die verwijderd wordt.</summary>
    protected void VerwijderMetingen(BMeetstaat meetstaat)
    {
        foreach (var regel in meetstaat._Regels)
        {
            // Only rules that carry a measurement cause a delete.
            if (regel._Meting != null)
            {
                m_MetingDb.VerwijderMeting(regel._Meting._MetingId);
            }
        }
    }

    /// <summary>Toont elke 'elke'-de stap een melding met teller en totaal op de statusbalk.</summary>
    protected void AantalMeldingOpStatusbalk(int elke, string melding, int teller, int totaal)
    {
        // Shows every elke-th step and always the last one. For example, elke 50 and totaal 120
        // show 50, 100 and 120; teller fills {0} and totaal fills {1}. When elke is zero or
        // negative, nothing is shown.
        if (elke > 0 && (teller % elke == 0 || teller == totaal))
        {
            _bucStatusbar.StatusbarMsg(string.Format(melding, teller, totaal));
        }
    }

    #endregion

    #region Sluiten, locatie en beheer

    public abstract void Sluiten();

    public abstract Task<bool> Vrijgeven();

    /// <summary>
    /// Does nothing here and completes at once.
    /// </summary>
    public Task FileLockVerversenAsync() => Task.CompletedTask;

    public abstract string GeefLocatie();

    public abstract string GeefParentLocatie();

    public bool HeeftLocatie(string? locatie)
    {
        // Compares without regard to case. A null locatie matches only a null location.
        return string.Compare(locatie, GeefLocatie(), StringComparison.OrdinalIgnoreCase) == 0;
    }

    public abstract bool IsGelijk(IBegrotingDb begrotingDb);

    public bool IsReferentieBegrotingVolgensLocatie()
    {
        string referenties = _lanraVan.GetLocation(Configuratie.Enums.ApplicationLocation.Referentiebegrotingen) ?? string.Empty;
        // A missing or empty reference folder always gives false; otherwise the location must
        // start with that folder, ignoring case.
        return referenties.Length > 0 && GeefLocatie().StartsWith(referenties, StringComparison.OrdinalIgnoreCase);
    }

    public abstract void Hernoemen(string nieuweNaam, bool overschrijven);

    public abstract void Verwijderen();

    public abstract void Hernummeren();

    public void ZetAlleenLezen(bool alleenLezen) => _AlleenLezen = alleenLezen;

    public void ZetVerstoord(bool isVerstoord) => m_Verstoord = isVerstoord;

    public void ResetDbStatus()
    {
        // Clears the three status flags together, so ControleerFileheaderVersie succeeds again
        // afterwards.
        m_Verstoord = false;
        _Verouderd = false;
        _Onbekend = false;
    }

    public bool ControleerFileheaderVersie() => !_Onbekend && !_Verouderd;

    public void ControleerStructuur(EBegrotingControleStap begrotingControleStappen)
    {
        m_Begroting?.ControleerStructuur(begrotingControleStappen);
    }

    public void ControleerLosseKostenpostenMiddelen(bool repareren) => LosseKostenpostenMiddelen(repareren);

    public void HerindexeerTabellenBegroting() => Herindexeren();

    public abstract EOpenBegrotingStatus GeefBegrotingOpenStatus(bool reservekopie, out string? gebruiker);

    /// <summary>
    /// Empty when open for all users or when no user name is returned; otherwise the name of the
    /// user holding the begroting.
    /// </summary>
    public string GeefGebruiker() => GeefBegrotingOpenStatus(false, out string? gebruiker) == EOpenBegrotingStatus.OpenVoorAlleGebruikers ? string.Empty : gebruiker ?? string.Empty;

    #endregion

    #region Reservekopie

    public abstract void MaakReservekopie(string origBestand);

    public abstract bool HeeftReserveKopie();

    /// <summary>De plaats van de reservekopie: de reservekopie-map met de naam van de begroting.</summary>
    public string GeefReservekopie()
    {
        // The backup folder and begroting name each fall back to an empty string, so the result
        // may be just one of them.
        return Path.Combine(_lanraVan.GetLocation(Configuratie.Enums.ApplicationLocation.Reservekopieen) ?? string.Empty, m_Begroting?._Naam ?? string.Empty);
    }

    public abstract string GeefReservekopieOrigIdentificatie();

    public abstract string GeefReservekopieOrigFileIdentifcatie();

    public abstract void VerwijderReservekopie();

    #endregion

    #region Prijzenboeken

    public bool OpenPrijzenBoek(string prijzenboekNaam)
    {
        // An empty name yields null without a lookup. The begroting is told about the name even
        // when opening failed; in that case it gets a null begroting, and the return value reports
        // whether opening succeeded.
        m_PrijzenBoekDb = OpenReferentie(prijzenboekNaam);
        m_Begroting?.ZetPrijzenBoek(m_PrijzenBoekDb?._Begroting, prijzenboekNaam);
        return m_PrijzenBoekDb != null;
    }

    public bool WijzigPrijzenBoek(string prijzenboekNaam)
    {
        if (m_Begroting == null)
        {
            return false;
        }

        // The old name is taken before the reference is changed, because WijzigBgrRefPrz needs
        // both names.
        string oudeNaam = m_Begroting._PrijzenBoekNaam;
        if (m_PrijzenBoekDb != null)
        {
            // The open price book is removed from the factory's reference collection and dropped.
            // The new one is not opened here, so m_PrijzenBoekDb stays null until OpenPrijzenBoek
            // runs.
            BegrotingFactory.VerwijderRefBgrUitRefBgrCollectie(m_PrijzenBoekDb.GeefLocatie(), false);
            m_PrijzenBoekDb = null;
        }

        m_Begroting.WijzigBgrRefPrz(oudeNaam, prijzenboekNaam);
        return true;
    }

    public bool OpenLevPrijzenBoek(string prijzenboekNaam)
    {
        m_LevPrijzenBoekDb = OpenReferentie(prijzenboekNaam);
        m_Begroting?.ZetLevPrijzenBoek(m_LevPrijzenBoekDb?._Begroting, prijzenboekNaam);
        return m_LevPrijzenBoekDb != null;
    }

    public bool WijzigLevPrijzenBoek(string prijzenboekNaam)
    {
        if (m_Begroting == null)
        {
            return false;
        }

        // Same pattern as WijzigPrijzenBoek, except that WijzigBgrRefLevPrz takes only the new
        // name.
        if (m_LevPrijzenBoekDb != null)
        {
            BegrotingFactory.VerwijderRefBgrUitRefBgrCollectie(m_LevPrijzenBoekDb.GeefLocatie(), false);
            m_LevPrijzenBoekDb = null;
        }

        m_Begroting.WijzigBgrRefLevPrz(prijzenboekNaam);
        return true;
    }

    private static IBegrotingDb? OpenReferentie(string naam)
    {
        if (string.IsNullOrEmpty(naam))
        {
            return null;
        }

        // The result may be null, and OpenPrijzenBoek and OpenLevPrijzenBoek report that as false.
        return IoC.Resolve<IBegrotingFactory>().GeefBegrotingNoException(naam, true, out _);
    }

    public BegrotingConsistentieControle? GeefBegrotingMskControle(ReferentiePrijzenboek referentie)
    {
        // Without an open book of the requested kind, the result is null.
        IBegrotingDb? boek = referentie == ReferentiePrijzenboek.Prijzenboek ? m_PrijzenBoekDb : m_LevPrijzenBoekDb;
        return boek?.AlsBegrotingMskControle();
    }

    #endregion

    #region Documenten

    public abstract IList<BegrotingDocument> LeesDocumentenLijst();

    public abstract string GeefDocumentBewaarLocatie();

    public abstract void MaakBewerkLocatie(BegrotingDocument document);

    public abstract BegrotingDocument? DocumentHernoemen(IBegroting begroting, BegrotingDocument document, string nieuweNaam);

    public abstract void DocumentenOpslaan(IEnumerable<BegrotingDocument> documentenLijst, bool alleenWijzigingen);

    public abstract void KopieerBegrotingDocumenten(IBegrotingDb origineleBegrotingDb);

    /// <summary>Of het bestand een begroting met deze extensie is (zoals een reservekopie "&lt;naam&gt;.xtb").</summary>
    public static bool IsBegrotingdocument(string bestand, string extensie)
    {
        // The extension is compared with its leading dot and without regard to case; for example,
        // "Plan.XTB" with ".xtb" gives true.
        return string.Equals(Path.GetExtension(bestand), extensie, StringComparison.OrdinalIgnoreCase);
    }

    #endregion

    #region Omzetten

    public IBegrotingDb? ConvertToDatabaseType(BrinkDatabaseType databaseType) => ConvertToDatabaseType(this, databaseType);

    /// <summary>
    /// Zet een begroting over naar een opslag van het gegeven type in dezelfde map. Is de begroting
    /// daar al opgeslagen, dan wordt ze teruggegeven.
    /// </summary>
    public static IBegrotingDb? ConvertToDatabaseType(IBegrotingDb begrotingDb, BrinkDatabaseType databaseType)
    {
        // A begroting not yet in memory is read fully first. If that still leaves none, null is
        // returned and nothing is created.
        if (begrotingDb._Begroting == null)
        {
            begrotingDb.Inlezen(true);
        }

        if (begrotingDb._Begroting == null)
        {
            return null;
        }

        // The meetstaten are loaded so that they are copied along.
        begrotingDb.LeesMeetstaten();
        // The factory is chosen by storage type, and the new storage is made in the same parent
        // location as the source.
        IBegrotingDb nieuweDb = IoC.Resolve<IBegrotingDbFactory>(databaseType).MaakBegroting(begrotingDb._Begroting, begrotingDb.GeefParentLocatie());
        // With verwerken true the new copy is written fully, marked unchanged, and given the
        // source's documents.
        nieuweDb.OpslaanAls(true, begrotingDb);
        // Bewaard en weer gesloten (haar slot vrij), zoals een begroting uit de lijst: wie ermee werkt opent haar.
        nieuweDb.Sluiten();
        return nieuweDb;
    }

    #endregion

    #region Abstracte tabellen en stappen

    /// <summary>Maakt de begroting aan in de opslag (een lege begroting met haar valuta).</summary>
    protected abstract void Aanmaken();

    protected abstract void Herindexeren();

    protected abstract void LosseKostenpostenMiddelen(bool repareren);

    protected abstract void Converteren(int oudeVersie);

    protected abstract void LeesStructuurRegel(BStructuurRegel stuRegel);

    protected abstract int OpslaanAlsSqlServer();

    protected abstract void OpslaanAls(string pad, bool nieuw, BgrOpslaan bgropslaan);

    protected abstract void Kopieer(string pad);

    /// <summary>Kopieert de begroting naar een andere plaats (map en naam).</summary>
    public void KopieerBgr(string pad) => Kopieer(pad);

    protected abstract void SchrijfBgr();

    protected abstract void HerSchrijfBgr();

    protected abstract void SchrijfMetingData(int fase);

    protected abstract void VerwijderMeetstaten(bool verwerken);

    protected abstract IBbdTabel MaakBbdTabel();

    protected abstract void MaakBgrTabel();

    protected abstract void MaakCmtTabel();

    protected abstract void MaakEltTabel();

    protected abstract IAlgTabel MaakAlgTabel();

    protected abstract void MaakKtpTabel();

    protected abstract void MaakMidTabel();

    protected abstract void MaakOspTabel();

    protected abstract IStuTabel MaakStuTabel();

    protected abstract IUlbTabel MaakUlbTabel();

    protected abstract void MaakUlcTabel();

    protected abstract void MaakVzpTabel();

    protected abstract IBvaTabel MaakBvaTabel();

    #endregion

    #region Statische hulpfuncties

    /// <summary>Markeert de begroting na het opslaan als ongewijzigd.</summary>
    public static void ZetMutatiestatusOngewijzigd(IBegroting begroting)
    {
        begroting.ZetMutatiestatusOngewijzigd();
    }

    /// <summary>Markeert alle regels als nieuw, zodat alles opnieuw geschreven wordt.</summary>
    public static void ZetMutatiestatusnieuw(IBegroting begroting)
    {
        // Only lines and middelen are marked new; meetstaten and links keep their status.
        foreach (var regel in begroting._Stu.Lijst.Select(s => s._Regel).OfType<BBegrotingsRegel>())
        {
            regel.ZetMutatieStatus(BewaarItemMutatieStatus.Nieuw);
        }

        foreach (var middel in begroting._Mid._Lijst)
        {
            middel.ZetMutatieStatus(BewaarItemMutatieStatus.Nieuw);
        }
    }

    /// <summary>
    /// Verwijdert de meetstaten waar geen begrotingsregel meer naar verwijst.
    /// </summary>
    public static void OpschonenMeetstaten(IBegroting begroting)
    {
        // For example, a live link to meetstaat 3, a deleted link to 4, and meetstaten 3, 4 and 5
        // move 4 and 5 to _VerwijderdeMeetstaten. The ToList lets the loop remove from the
        // collection it filters.
        var gebruikt = new HashSet<int>(begroting._MeetstaatKoppelingen.Where(k => !k._Verwijderd).Select(k => k._MstId));
        foreach (var meetstaat in begroting._Meetstaten.Where(m => !gebruikt.Contains(m._Id)).ToList())
        {
            begroting._Meetstaten.Remove(meetstaat);
            begroting._VerwijderdeMeetstaten.Add(meetstaat);
        }
    }

    /// <summary>
    /// Verwijdert de meetstaatmodellen van de begroting die door geen meetstaat meer gebruikt worden.
    /// </summary>
    public static void OpschonenMeetstaatModellen(IBegroting begroting)
    {
        var modellen = begroting._MeetstaatModelVzl;
        if (modellen == null)
        {
            return;
        }

        // Run after OpschonenMeetstaten, removed meetstaten no longer keep their models alive. The
        // ToList allows removal during the loop.
        var gebruikt = new HashSet<int>(begroting._Meetstaten.Select(m => m._Model._ModelId));
        foreach (var model in modellen._Modellen.Where(m => !gebruikt.Contains(m._ModelId)).ToList())
        {
            modellen.VerwijderMeetstaatModel(model);
        }
    }

    /// <summary>
    /// Input is trimmed and upper-cased, so " elt " gives Element. Null and any unknown text give
    /// Traditioneel, which BegrotingstypeAlsString writes back as "TRD".
    /// </summary>
    public static EBgrTpe MaakEBgrTpe(string? tpe) => tpe?.Trim().ToUpperInvariant() switch
    {
        "ELT" => EBgrTpe.Element,
        "RAW" => EBgrTpe.Raw,
        _ => EBgrTpe.Traditioneel,
    };

    public static string BegrotingstypeAlsString(EBgrTpe tpe) => tpe switch
    {
        EBgrTpe.Element => "ELT",
        EBgrTpe.Raw => "RAW",
        _ => "TRD",
    };

    /// <summary>
    /// Only "CON", in any case and spacing, gives Constant; null and all other text give Variabel.
    /// </summary>
    public static EDri MaakEDri(string? dri) => dri?.Trim().ToUpperInvariant() == "CON" ? EDri.Constant : EDri.Variabel;

    public static string DriAlsString(EDri dri) => dri == EDri.Constant ? "CON" : "VAR";

    public static EOnderbouwing MaakEOnderbouwing(string? onderbouwing) => BStructuurRegel.MaakOnderbouwing(onderbouwing);

    protected static string OnderbouwingAlsString(EOnderbouwing onderbouwing) => BStructuurRegel.OnderbouwingAlsString(onderbouwing);

    #endregion
}
