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

        var valuta = new List<BValutaDeco>();
        foreach (Bva bva in LeesRecords<Bva>(c_Bva))
        {
            BDocValuta.MaakValuta(valuta, bva.Bvaid, bva.Vlt, (double)bva.Koers, bva.Oms ?? string.Empty, bva.Teken ?? string.Empty, bva.Datum ?? string.Empty);
        }

        m_Begroting = MaakBegroting(bgr[0], valuta);
        m_Versie = bgr[0].Vrs;
        return true;
    }

    private IBegroting MaakBegroting(Bgr bgr, List<BValutaDeco> valuta)
    {
        BDocValuta basis = valuta.OfType<BDocValuta>().FirstOrDefault(v => v._Aanduiding == bgr.Vlt)
                           ?? throw new OnbekendeValutaException();

        var bedragen = new BXtoKst(basis._VltId, valuta);
        void Zet(EXto xto, EKst kst, decimal waarde) => bedragen[xto, kst] = new BBedrag { Valuta = basis._VltId, Waarde = (double)waarde };
        Zet(EXto.Netto, EKst.Arbeid, bgr.Ntoarb);
        Zet(EXto.Netto, EKst.Materiaal, bgr.Ntomta);
        Zet(EXto.Netto, EKst.Materieel, bgr.Ntomte);
        Zet(EXto.Netto, EKst.Onderaanneming, bgr.Ntooda);
        Zet(EXto.Netto, EKst.Staart, bgr.Ntostr);
        Zet(EXto.Netto, EKst.Totaal, bgr.Ntotot);
        Zet(EXto.Bruto, EKst.Arbeid, bgr.Btoarb);
        Zet(EXto.Bruto, EKst.Materiaal, bgr.Btomta);
        Zet(EXto.Bruto, EKst.Materieel, bgr.Btomte);
        Zet(EXto.Bruto, EKst.Onderaanneming, bgr.Btooda);
        Zet(EXto.Bruto, EKst.Staart, bgr.Btostr);
        Zet(EXto.Bruto, EKst.Totaal, bgr.Btotot);

        var begroting = new BBegroting(_Naam, MaakEBgrTpe(bgr.Tpe), (double)bgr.Totuur, bgr.Dtm, bedragen, basis, new BegrotingMaxIdBepaler())
        {
            _Oms = bgr.Oms,
            _RKOrg = string.IsNullOrEmpty(bgr.Rko) ? null : bgr.Rko,
            _Gebruiker = bgr.Usr,
            _RawVoorblad = bgr.Vbld,
            _RawInschrijfBiljet = bgr.Inbjt,
            _ProjectId = bgr.Prjid ?? 0,
            _Frequentie = bgr.Freq ?? 0,
            _InvoegIndicatie = bgr.Invind ?? 0,
            _ActualisatieIndicatie = bgr.Aclind ?? 0
        };
        begroting._BasisValuta.BerekenKoersFactoren();
        return begroting;
    }

    /// <summary>
    /// Leest de middelen, de regels in de volgorde van de structuur, de verzamelposten, de uurlonen
    /// en de begrotings- en gebruikersgegevens in de begroting.
    /// </summary>
    private void LeesRegels(IBegroting begroting)
    {
        foreach (Mid mid in LeesRecords<Mid>(c_Mid))
        {
            BMiddel middel = mid.AsBMiddel();
            middel.MiddelGewijzigdFunctie(begroting.MiddelGewijzigd);
            begroting._Mid._Lijst.Add(middel);
        }

        var verzamelposten = LeesRecords<Vzp>(c_Vzp).ToLookup(v => v.Eltid);
        var regels = new Dictionary<(EOnderbouwing, int), BBegrotingsRegel>();
        foreach (Elt elt in LeesRecords<Elt>(c_Elt))
        {
            BElement element = elt.AsBElement(begroting, new BBedrag { Valuta = begroting._VltId });
            foreach (Vzp vzp in verzamelposten[elt.Eltid])
            {
                element._Vzp.ToevoegenVerzamelpost(vzp.AsBVerzamelpost(begroting.BegrotingsValuta, begroting._VltId));
            }

            regels[(EOnderbouwing.Element, elt.Eltid)] = element;
        }

        foreach (Ktp ktp in LeesRecords<Ktp>(c_Ktp))
        {
            BKostenpost kostenpost = ktp.AsBKostenpost(begroting);
            kostenpost._Middel = begroting._Mid.GeefMiddel(ktp.Midid) ?? kostenpost._Middel;
            regels[(EOnderbouwing.Kostenpost, ktp.Ktpid)] = kostenpost;
        }

        foreach (Osp osp in LeesRecords<Osp>(c_Osp))
        {
            regels[(EOnderbouwing.Opslagpost, osp.Ospid)] = osp.AsBOpslagPost(osp.Ospid, begroting);
        }

        foreach (Cmt cmt in LeesRecords<Cmt>(c_Cmt))
        {
            regels[(EOnderbouwing.Commentaar, cmt.Cmtid)] = new BCommentaar(cmt.Cmtid, cmt.Cclcde, cmt.Txt, cmt.Stt, cmt.Plncde, cmt.Loccde);
        }

        var structuur = new BStructuur(begroting);
        foreach (Stu stu in LeesRecords<Stu>(c_Stu).OrderBy(s => s.Rglnr))
        {
            var structuurRegel = new BStructuurRegel(stu.Rglid, MaakEOnderbouwing(stu.Tpe), stu.Prtid);
            if (regels.TryGetValue((structuurRegel._Tpe, stu.Rglid), out BBegrotingsRegel? regel))
            {
                regel._BgrGezant = begroting._Gezant;
                structuurRegel.SetRegel(regel);
            }

            structuur.Lijst.Add(structuurRegel);
        }

        structuur.ResetBlokWijzigingen();
        begroting._Stu = structuur;

        foreach (Ulb ulb in LeesRecords<Ulb>(c_Ulb))
        {
            var uurloon = new BUurloonB(ulb.Ulncde, new BBedrag(begroting._VltId, (double)ulb.Bdr), (double)ulb.Totuur) { _Oms = ulb.Oms };
            begroting._REl?._Uln.ToevoegenUurloon(uurloon);
        }

        foreach (Alg alg in LeesRecords<Alg>(c_Alg))
        {
            BBegrotingsGegeven gegeven = alg.AsBegrotingsGegeven();
            if (gegeven is BGebruikersGegeven gebruikersGegeven)
            {
                begroting._Ggv.ToevoegenGebruikersGegeven(gebruikersGegeven, false);
            }
            else
            {
                begroting._Bgv.ToevoegenBegrotingsGegeven(gegeven, false);
            }
        }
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
