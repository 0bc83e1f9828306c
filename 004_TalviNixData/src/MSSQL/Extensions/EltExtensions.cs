using System;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Data.MSSQL.Models;

namespace TalviNix.Data.MSSQL.Extensions;
/// <summary>
/// Class met extension methods op objecten van het type Elt.
/// Deze extensions konden eigenlijk weg, omdat de EF om de Elt wordt gegenereerd.
/// Het is wel netter om dit soort logica in het partial bestand van deze generated class te onderhouden, en niet te verstrooien met extension methods en andere code
/// </summary>
internal static class EltExtensions
{
    /// <summary>
    /// bdr is used as a reusable holder: its Waarde is overwritten for every cell, so the caller's
    /// instance ends up with the last total (Bgltot).
    /// </summary>
    public static BElement AsBElement(this Elt elt, IBegroting begroting, BBedrag bdr)
    {
        int eltId = elt.Eltid;
        string cde = elt.Cclcde;
        string oms = elt.Oms;
        string txt = elt.Lngtxt;

        EDri dri = BegrotingDb.MaakEDri(elt.Dri);
        double hvh = (double)elt.Hvh;
        double mpt = (double)elt.Mpt;
        // A missing measuring-unit id or object id becomes 0.
        int mstId = elt.Mstkid.GetValueOrDefault();
        string enh = elt.Enh;
        int meetId = elt.Oid.GetValueOrDefault();
        string begCde = elt.Bstcde;
        BStrKst bsk = new BStrKst();
        bsk[EKst.ARB] = elt.Bwcarb;
        bsk[EKst.MTA] = elt.Bwcmta;
        bsk[EKst.MTE] = elt.Bwcmte;
        bsk[EKst.ODA] = elt.Bwcoda;
        string alt = elt.Altcde;
        string ean = elt.Eanartcde;

        string fto = elt.Fto;

        double totUur = (double)elt.Totuur;
        // The totals use the estimate's currency id and currency, so elements are expressed in the
        // estimate's currency.
        BXtoKst bxk = new BXtoKst(begroting._VltId, begroting.BegrotingsValuta);

        bdr.Waarde = (double)elt.Ntoarb;
        bxk[EXto.NTO, EKst.ARB] = bdr;
        bdr.Waarde = (double)elt.Ntomta;
        bxk[EXto.NTO, EKst.MTA] = bdr;
        bdr.Waarde = (double)elt.Ntomte;
        bxk[EXto.NTO, EKst.MTE] = bdr;
        bdr.Waarde = (double)elt.Ntooda;
        bxk[EXto.NTO, EKst.ODA] = bdr;
        bdr.Waarde = (double)elt.Ntotot;
        bxk[EXto.NTO, EKst.TOT] = bdr;
        bdr.Waarde = (double)elt.Btoarb;
        bxk[EXto.BTO, EKst.ARB] = bdr;
        bdr.Waarde = (double)elt.Btomta;
        bxk[EXto.BTO, EKst.MTA] = bdr;
        bdr.Waarde = (double)elt.Btomte;
        bxk[EXto.BTO, EKst.MTE] = bdr;
        bdr.Waarde = (double)elt.Btooda;
        bxk[EXto.BTO, EKst.ODA] = bdr;
        bdr.Waarde = (double)elt.Btotot;
        bxk[EXto.BTO, EKst.TOT] = bdr;
        double enhprs = (double)elt.Enhprs;
        string plancode = elt.Plncde;
        string locatie = elt.Loccde;

        int stt = elt.Stt;
        string prdStnd = elt.Pstaard;
        double prdFact = (double)elt.Prdfact;
        string arbOnd = elt.Ondcde;
        bdr.Waarde = (double)elt.Bgharb;
        bxk[EXto.BGH, EKst.ARB] = bdr;
        bdr.Waarde = (double)elt.Bghmta;
        bxk[EXto.BGH, EKst.MTA] = bdr;
        bdr.Waarde = (double)elt.Bghmte;
        bxk[EXto.BGH, EKst.MTE] = bdr;
        bdr.Waarde = (double)elt.Bghoda;
        bxk[EXto.BGH, EKst.ODA] = bdr;
        bdr.Waarde = (double)elt.Bghtot;
        bxk[EXto.BGH, EKst.TOT] = bdr;
        bdr.Waarde = (double)elt.Bglarb;
        bxk[EXto.BGL, EKst.ARB] = bdr;
        bdr.Waarde = (double)elt.Bglmta;
        bxk[EXto.BGL, EKst.MTA] = bdr;
        bdr.Waarde = (double)elt.Bglmte;
        bxk[EXto.BGL, EKst.MTE] = bdr;
        bdr.Waarde = (double)elt.Bgloda;
        bxk[EXto.BGL, EKst.ODA] = bdr;
        bdr.Waarde = (double)elt.Bgltot;
        bxk[EXto.BGL, EKst.TOT] = bdr;

        string scenario = elt.Scenario;
        Guid mtnGuid = elt.Mtnguid;
        BMeting? bm = null;
        // The measurement is looked up only when the id is positive, so 0 from a missing Oid skips
        // the lookup.
        if (meetId > 0)
        {
            bm = begroting.GeefMeting(meetId);
        }

        // A non-empty measurement Guid is checked second, so its lookup replaces the one by id,
        // even when that lookup returns null.
        if (mtnGuid != Guid.Empty)
        {
            bm =
                begroting.GeefMeting(
                    mtnGuid);
        }

        double btoHvh = (double)elt.Btohvh;

        BElement result = new BElement(eltId, dri, hvh, mpt, enh, totUur, bxk, enhprs, mstId, cde, oms, txt, meetId,
            begCde, bsk, alt, ean, fto, stt, plancode, locatie, arbOnd, bm, prdStnd, prdFact, scenario, mtnGuid, btoHvh);

        return result;
    }
}
