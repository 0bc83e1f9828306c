using System.IO;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.BL.Exceptions;
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL.Extensions;
using TalviNix.Data.MSSQL.Models;

namespace TalviNix.Data.FoxPro;

/// <summary>
/// Een begroting in het oude formaat: losse dBase/FoxPro-tabellen (in een .xtbf-archief). De
/// tabellen en hun velden zijn die van de SQL Server-opslag, zonder docid: bgr (kopgegevens en
/// totalen), bva (valuta), stu (de structuur), elt, ktp, osp en cmt (de regels), mid (middelen),
/// vzp (verzamelposten per element), ulb (uurlonen) en alg (begrotings- en gebruikersgegevens).
/// De begroting wordt ingelezen in hetzelfde model als een nieuwe begroting en daarna in het
/// huidige formaat opgeslagen; in het oude formaat wordt niet geschreven.
/// </summary>
public class BegrotingFoxPro : BegrotingDb
{
    public const string c_Bgr = "bgr";
    public const string c_Bva = "bva";
    public const string c_Stu = "stu";
    public const string c_Elt = "elt";
    public const string c_Ktp = "ktp";
    public const string c_Osp = "osp";
    public const string c_Cmt = "cmt";
    public const string c_Mid = "mid";
    public const string c_Vzp = "vzp";
    public const string c_Ulb = "ulb";
    public const string c_Alg = "alg";

    public BegrotingFoxPro(IBrinkDatabaseFoxPro database)
    {
        m_TradDatabase = database;
    }

    private IBrinkDatabaseFoxPro _Database => (IBrinkDatabaseFoxPro)m_TradDatabase;

    /// <summary>De naam van de begroting is die van het bestand.</summary>
    private string _Naam => Path.GetFileNameWithoutExtension(m_TradDatabase.DatabaseName ?? m_TradDatabase._Locatie ?? string.Empty);

    #region Lezen

    public override bool IsLeeg() => LeesRecords<Stu>(c_Stu).Count <= 1;

    public override bool Inlezen(bool allesLezen)
    {
        if (m_Ingelezen == EIngelezen.Alles || (m_Ingelezen == EIngelezen.Sjabloon && !allesLezen))
        {
            return true;
        }

        if (!IsOpen())
        {
            m_TradDatabase.Openen();
        }

        if (m_Ingelezen == EIngelezen.Niets && !LeesBegroting())
        {
            return false;
        }

        m_Ingelezen = EIngelezen.Sjabloon;
        if (allesLezen)
        {
            LeesRegels(m_Begroting!);
            ZetMutatiestatusOngewijzigd(m_Begroting!);
            if (m_Begroting!._REl != null)
            {
                m_Begroting._REl._MoetRekenen = true;
            }

            // Wat berekend is (totalen, uren) wordt niet uit de tabellen overgenomen maar opnieuw berekend.
            m_Begroting.Rekenen(ERekendiepte.Alles);
            m_Begroting._Bbd?.BgrBladGewijzigd();
            m_Ingelezen = EIngelezen.Alles;
        }

        return true;
    }

    /// <summary>Leest de kopgegevens, totalen en valuta van de begroting; false zonder begrotingsrecord.</summary>
    public override bool LeesBegroting()
    {
        List<Bgr> bgr = LeesRecords<Bgr>(c_Bgr);
        if (bgr.Count == 0)
        {
            return false;
        }

        List<BValutaDeco> valuta = BegrotingRecords.MaakValuta(LeesRecords<Bva>(c_Bva));
        m_Begroting = BegrotingRecords.MaakBegroting(_Naam, bgr[0], valuta, new BegrotingMaxIdBepaler());
        m_Versie = bgr[0].Vrs;
        return true;
    }

    /// <summary>
    /// Leest de middelen, de regels in de volgorde van de structuur, de verzamelposten, de uurlonen
    /// en de begrotings- en gebruikersgegevens in de begroting.
    /// </summary>
    private void LeesRegels(IBegroting begroting)
    {
        var regels = BegrotingRecords.MaakRegels(begroting, LeesRecords<Mid>(c_Mid), LeesRecords<Vzp>(c_Vzp), LeesRecords<Elt>(c_Elt),
            LeesRecords<Ktp>(c_Ktp), LeesRecords<Osp>(c_Osp), LeesRecords<Cmt>(c_Cmt));
        BegrotingRecords.ZetStructuur(begroting, LeesRecords<Stu>(c_Stu), regels);
        BegrotingRecords.LeesGegevens(begroting, LeesRecords<Ulb>(c_Ulb), LeesRecords<Alg>(c_Alg));
    }

    private List<T> LeesRecords<T>(string tabelNaam) where T : new()
    {
        if (!IsOpen())
        {
            m_TradDatabase.Openen();
        }

        DbfTabel? tabel = _Database.LeesTabel(tabelNaam);
        var records = new List<T>();
        for (int rij = 0; rij < (tabel?.AantalRecords ?? 0); rij++)
        {
            records.Add(tabel!.LeesRecord<T>(rij));
        }

        return records;
    }

    /// <summary>De regels worden bij het inlezen al volledig gelezen.</summary>
    protected override void LeesStructuurRegel(BStructuurRegel stuRegel)
    {
    }

    #endregion

    #region Sluiten, locatie en beheer

    public override void Sluiten() => m_TradDatabase.Sluiten();

    public override Task<bool> Vrijgeven()
    {
        Sluiten();
        return Task.FromResult(true);
    }

    public override string GeefLocatie() => Path.Combine(m_TradDatabase._Locatie ?? string.Empty, m_TradDatabase.DatabaseName ?? string.Empty);

    public override string GeefParentLocatie() => m_TradDatabase._Locatie ?? string.Empty;

    public override bool IsGelijk(IBegrotingDb begrotingDb) => begrotingDb is BegrotingFoxPro && begrotingDb.HeeftLocatie(GeefLocatie());

    public override void Hernoemen(string nieuweNaam, bool overschrijven)
    {
        Sluiten();
        string nieuw = Path.Combine(GeefParentLocatie(), nieuweNaam + BrinkDatabaseFoxPro.c_Extensie);
        if (overschrijven && File.Exists(nieuw))
        {
            File.Delete(nieuw);
        }

        File.Move(GeefLocatie(), nieuw);
        m_TradDatabase.Hernoemen(Path.GetFileName(nieuw), overschrijven);
    }

    public override void Verwijderen()
    {
        Sluiten();
        if (File.Exists(GeefLocatie()))
        {
            File.Delete(GeefLocatie());
        }
    }

    /// <summary>Het oude formaat wordt niet bewaard, dus ook niet gelockt: het is altijd vrij.</summary>
    public override EOpenBegrotingStatus GeefBegrotingOpenStatus(bool reservekopie, out string? gebruiker)
    {
        gebruiker = null;
        return EOpenBegrotingStatus.OpenVoorAlleGebruikers;
    }

    public override bool HeeftReserveKopie() => false;

    public override string GeefReservekopieOrigIdentificatie() => GeefLocatie();

    public override string GeefReservekopieOrigFileIdentifcatie() => GeefLocatie();

    public override void VerwijderReservekopie()
    {
    }

    /// <summary>De tabellen van het oude formaat hebben geen indexen die bijgewerkt moeten worden.</summary>
    protected override void Herindexeren()
    {
    }

    protected override void LosseKostenpostenMiddelen(bool repareren)
    {
    }

    /// <summary>Een oudere versie wordt bij het inlezen al in het huidige model gelezen.</summary>
    protected override void Converteren(int oudeVersie)
    {
    }

    /// <summary>Het oude formaat nummert zijn regels niet opnieuw: het wordt niet bewaard.</summary>
    public override void Hernummeren()
    {
    }

    #endregion

    #region Documenten

    /// <summary>Het oude formaat kent geen documenten bij een begroting.</summary>
    public override IList<BegrotingDocument> LeesDocumentenLijst() => new List<BegrotingDocument>();

    public override string GeefDocumentBewaarLocatie() => GeefParentLocatie();

    public override void MaakBewerkLocatie(BegrotingDocument document) => throw AlleenLezen();

    public override BegrotingDocument? DocumentHernoemen(IBegroting begroting, BegrotingDocument document, string nieuweNaam) => throw AlleenLezen();

    public override void DocumentenOpslaan(IEnumerable<BegrotingDocument> documentenLijst, bool alleenWijzigingen) => throw AlleenLezen();

    public override void KopieerBegrotingDocumenten(IBegrotingDb origineleBegrotingDb) => throw AlleenLezen();

    #endregion

    #region Schrijven: het oude formaat wordt alleen gelezen

    private static NotSupportedException AlleenLezen() =>
        new("Een begroting in het oude formaat (" + BrinkDatabaseFoxPro.c_Extensie + ") wordt alleen ingelezen, niet bewaard.");

    public override bool Opslaan(bool alleenWijzigingen, bool sluiten, EOpslagMethode opslagMethode) => throw AlleenLezen();

    public override void MaakReservekopie(string origBestand) => throw AlleenLezen();

    protected override void Aanmaken() => throw AlleenLezen();

    protected override int OpslaanAlsSqlServer() => throw AlleenLezen();

    protected override void OpslaanAls(string pad, bool nieuw, BgrOpslaan bgropslaan) => throw AlleenLezen();

    protected override void Kopieer(string pad) => throw AlleenLezen();

    protected override void SchrijfBgr() => throw AlleenLezen();

    protected override void HerSchrijfBgr() => throw AlleenLezen();

    protected override void SchrijfMetingData(int fase) => throw AlleenLezen();

    protected override void VerwijderMeetstaten(bool verwerken) => throw AlleenLezen();

    protected override IBbdTabel MaakBbdTabel() => throw AlleenLezen();

    protected override void MaakBgrTabel() => throw AlleenLezen();

    protected override void MaakCmtTabel() => throw AlleenLezen();

    protected override void MaakEltTabel() => throw AlleenLezen();

    protected override IAlgTabel MaakAlgTabel() => throw AlleenLezen();

    protected override void MaakKtpTabel() => throw AlleenLezen();

    protected override void MaakMidTabel() => throw AlleenLezen();

    protected override void MaakOspTabel() => throw AlleenLezen();

    protected override IStuTabel MaakStuTabel() => throw AlleenLezen();

    protected override IUlbTabel MaakUlbTabel() => throw AlleenLezen();

    protected override void MaakUlcTabel() => throw AlleenLezen();

    protected override void MaakVzpTabel() => throw AlleenLezen();

    protected override IBvaTabel MaakBvaTabel() => throw AlleenLezen();

    #endregion
}
