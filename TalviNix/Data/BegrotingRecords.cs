using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.BL.Exceptions;
using TalviNix.Data.MSSQL.Extensions;
using TalviNix.Data.MSSQL.Models;

namespace TalviNix.Data;

/// <summary>
/// Maakt een begroting uit de records van haar tabellen (bgr, bva, stu, elt, ktp, osp, cmt, mid,
/// vzp, ulb, alg), zoals het oude dBase-formaat en de XML van SQL Server ze leveren.
/// </summary>
internal static class BegrotingRecords
{
    public static List<BValutaDeco> MaakValuta(IEnumerable<Bva> records)
    {
        var valuta = new List<BValutaDeco>();
        foreach (Bva bva in records)
        {
            BDocValuta.MaakValuta(valuta, bva.Bvaid, bva.Vlt, (double)bva.Koers, bva.Oms ?? string.Empty, bva.Teken ?? string.Empty, bva.Datum ?? string.Empty);
        }

        return valuta;
    }

    /// <summary>
    /// De begroting uit haar kopgegevens; zonder <paramref name="metTotalen"/> blijven de
    /// opgeslagen totalen buiten beschouwing en worden ze door het rekenen bepaald.
    /// </summary>
    public static BBegroting MaakBegroting(string naam, Bgr bgr, List<BValutaDeco> valuta, IMaxIdBepaler maxIdBepaler, bool metTotalen = true)
    {
        BDocValuta basis = valuta.OfType<BDocValuta>().FirstOrDefault(v => v._Aanduiding == bgr.Vlt)
                           ?? throw new OnbekendeValutaException();

        var bedragen = new BXtoKst(basis._VltId, valuta);
        void Zet(EXto xto, EKst kst, decimal waarde) => bedragen[xto, kst] = new BBedrag { Valuta = basis._VltId, Waarde = metTotalen ? (double)waarde : 0.0 };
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

        var begroting = new BBegroting(naam, BegrotingDb.MaakEBgrTpe(bgr.Tpe), (double)bgr.Totuur, bgr.Dtm, bedragen, basis, maxIdBepaler)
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
    /// Voegt de middelen die de begroting nog niet kent toe en maakt de regels (elementen met hun
    /// verzamelposten, kostenposten, opslagposten, commentaar), per soort en id.
    /// </summary>
    public static Dictionary<(EOnderbouwing, int), BBegrotingsRegel> MaakRegels(IBegroting begroting, IEnumerable<Mid> middelen,
        IEnumerable<Vzp> verzamelposten, IEnumerable<Elt> elementen, IEnumerable<Ktp> kostenposten, IEnumerable<Osp> opslagposten,
        IEnumerable<Cmt> commentaren)
    {
        foreach (Mid mid in middelen)
        {
            if (begroting._Mid.ZoekMiddel(mid.Midid) != null)
            {
                continue;
            }

            BMiddel middel = mid.AsBMiddel();
            middel.MiddelGewijzigdFunctie(begroting.MiddelGewijzigd);
            begroting._Mid._Lijst.Add(middel);
        }

        var vzpPerElement = verzamelposten.ToLookup(v => v.Eltid);
        var regels = new Dictionary<(EOnderbouwing, int), BBegrotingsRegel>();
        foreach (Elt elt in elementen)
        {
            BElement element = elt.AsBElement(begroting, new BBedrag { Valuta = begroting._VltId });
            foreach (Vzp vzp in vzpPerElement[elt.Eltid])
            {
                element._Vzp.ToevoegenVerzamelpost(vzp.AsBVerzamelpost(begroting.BegrotingsValuta, begroting._VltId));
            }

            regels[(EOnderbouwing.Element, elt.Eltid)] = element;
        }

        foreach (Ktp ktp in kostenposten)
        {
            BKostenpost kostenpost = ktp.AsBKostenpost(begroting);
            kostenpost._Middel = begroting._Mid.ZoekMiddel(ktp.Midid) ?? kostenpost._Middel;
            regels[(EOnderbouwing.Kostenpost, ktp.Ktpid)] = kostenpost;
        }

        foreach (Osp osp in opslagposten)
        {
            regels[(EOnderbouwing.Opslagpost, osp.Ospid)] = osp.AsBOpslagPost(osp.Ospid, begroting);
        }

        foreach (Cmt cmt in commentaren)
        {
            regels[(EOnderbouwing.Commentaar, cmt.Cmtid)] = new BCommentaar(cmt.Cmtid, cmt.Cclcde, cmt.Txt, cmt.Stt, cmt.Plncde, cmt.Loccde);
        }

        return regels;
    }

    /// <summary>
    /// Zet de structuur van de begroting uit de stu-records (op regelnummer) en hangt de gelezen
    /// regels aan hun structuurregel; structuurregels zonder gelezen regel blijven zonder.
    /// </summary>
    public static void ZetStructuur(IBegroting begroting, IEnumerable<Stu> structuurRecords, Dictionary<(EOnderbouwing, int), BBegrotingsRegel> regels)
    {
        var structuur = new BStructuur(begroting);
        foreach (Stu stu in structuurRecords.OrderBy(s => s.Rglnr))
        {
            var structuurRegel = new BStructuurRegel(stu.Rglid, BegrotingDb.MaakEOnderbouwing(stu.Tpe), stu.Prtid);
            if (regels.TryGetValue((structuurRegel._Tpe, stu.Rglid), out BBegrotingsRegel? regel))
            {
                regel._BgrGezant = begroting._Gezant;
                structuurRegel.SetRegel(regel);
            }

            structuur.Lijst.Add(structuurRegel);
        }

        structuur.ResetBlokWijzigingen();
        begroting._Stu = structuur;
    }

    /// <summary>
    /// Hangt de gelezen regels aan de structuurregels van de begroting die nog geen regel hebben.
    /// </summary>
    public static void HangRegelsAan(IBegroting begroting, Dictionary<(EOnderbouwing, int), BBegrotingsRegel> regels)
    {
        if (begroting._Stu is not BStructuur structuur)
        {
            return;
        }

        foreach (BStructuurRegel structuurRegel in structuur.Lijst)
        {
            if (structuurRegel._Regel == null && regels.TryGetValue((structuurRegel._Tpe, structuurRegel._Id), out BBegrotingsRegel? regel))
            {
                regel._BgrGezant = begroting._Gezant;
                structuurRegel.SetRegel(regel);
            }
        }
    }

    /// <summary>De uurlonen van het hoofdelement en de begrotings- en gebruikersgegevens.</summary>
    public static void LeesGegevens(IBegroting begroting, IEnumerable<Ulb> uurlonen, IEnumerable<Alg> gegevens)
    {
        foreach (Ulb ulb in uurlonen)
        {
            var uurloon = new BUurloonB(ulb.Ulncde, new BBedrag(begroting._VltId, (double)ulb.Bdr), (double)ulb.Totuur) { _Oms = ulb.Oms };
            begroting._REl?._Uln.ToevoegenUurloon(uurloon);
        }

        foreach (Alg alg in gegevens)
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
}
