/*
 * Declares how one estimate is kept in its store: opening checks, reading all or part of it,
 * several ways of saving and copying, renaming and deleting, backup copies, structure checks and
 * the price books opened with it. Instances come from the MaakBegroting overloads of
 * IBegrotingDbFactory. Each instance exposes its underlying IBrinkDatabase as TradDatabase and its
 * measurement store as _MetingDb.
 */
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Interfaces;

namespace TalviNix.Data.Interfaces;

/// <summary>
/// Een begroting in haar opslag (bestand of SQL Server): lezen, opslaan, kopieën en de
/// prijzenboeken die erbij geopend zijn.
/// </summary>
public interface IBegrotingDb
{
    /// <summary>
    /// Nullable, so users must handle an instance that has no estimate attached.
    /// </summary>
    IBegroting? _Begroting { get; }

    IBrinkDatabase TradDatabase { get; }

    bool _AlleenLezen { get; set; }

    bool _HeeftMeetstaatFouten { get; }

    bool _Verouderd { get; }

    bool _Onbekend { get; }

    bool _Verstoord { get; }

    ELocatieType _LocatieType { get; }

    /// <summary>
    /// Both price-book stores are themselves IBegrotingDb instances and may be null.
    /// OpenPrijzenBoek and OpenLevPrijzenBoek take a book name and report the outcome as a bool.
    /// </summary>
    IBegrotingDb? _PrijzenBoekDb { get; }

    IBegrotingDb? _LevPrijzenBoekDb { get; }

    IMetingDb _MetingDb { get; }

    BestandOpenenWelNietMogelijk KanOpenen(bool readCache);

    bool IsOpen();

    bool Inlezen();

    bool Inlezen(bool allesLezen);

    bool LeesBegroting();

    void LeesMeetstaten();

    bool Opslaan(bool sluiten = false);

    /// <summary>
    /// The longer overload adds whether only changes are written and which
    /// BegrotingDb.EOpslagMethode is used. The short overload defaults sluiten to false.
    /// </summary>
    bool Opslaan(bool alleenWijzigingen, bool sluiten, BegrotingDb.EOpslagMethode opslagMethode);

    void OpslaanAls(string pad, BgrOpslaan bgrOpslaan);

    void OpslaanAls(bool verwerken, IBegrotingDb? origineleBegrotingDb = null);

    void OpslaanAlsNieuw(string pad, BgrOpslaan bgrOpslaan);

    void OpslaanNieuw();

    void Sluiten();

    Task<bool> Vrijgeven();

    Task FileLockVerversenAsync();

    string GeefLocatie();

    string GeefParentLocatie();

    bool HeeftLocatie(string? locatie);

    bool IsGelijk(IBegrotingDb begrotingDb);

    bool IsReferentieBegrotingVolgensLocatie();

    void Hernoemen(string nieuweNaam, bool overschrijven);

    void Verwijderen();

    void ZetAlleenLezen(bool alleenLezen);

    void ZetVerstoord(bool isVerstoord);

    void ResetDbStatus();

    bool ControleerFileheaderVersie();

    void ControleerStructuur(EBegrotingControleStap begrotingControleStappen);

    void ControleerLosseKostenpostenMiddelen(bool repareren);

    void HerindexeerTabellenBegroting();

    /// <summary>
    /// Returns the open status, plus a user name through the nullable out parameter that may be
    /// absent.
    /// </summary>
    BegrotingDb.EOpenBegrotingStatus GeefBegrotingOpenStatus(bool reservekopie, out string? gebruiker);

    string GeefGebruiker();

    void MaakReservekopie(string origineelBestand);

    bool HeeftReserveKopie();

    string GeefReservekopie();

    string GeefReservekopieOrigIdentificatie();

    string GeefReservekopieOrigFileIdentifcatie();

    void VerwijderReservekopie();

    bool OpenPrijzenBoek(string prijzenboekNaam);

    bool WijzigPrijzenBoek(string prijzenboekNaam);

    bool OpenLevPrijzenBoek(string prijzenboekNaam);

    bool WijzigLevPrijzenBoek(string prijzenboekNaam);

    BegrotingConsistentieControle? GeefBegrotingMskControle(BegrotingDb.ReferentiePrijzenboek referentie);

    string GeefDocumentBewaarLocatie();

    void MaakBewerkLocatie(BegrotingDocument document);

    BegrotingDocument? DocumentHernoemen(IBegroting begroting, BegrotingDocument begrotingDocument, string nieuweNaam);

    IBegrotingDb? ConvertToDatabaseType(BrinkDatabaseType databaseType);
}
