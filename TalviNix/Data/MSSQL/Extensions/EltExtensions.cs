/*
 * Converts an Elt database row into a BElement belonging to the given begroting. Scalar fields are
 * copied, per-cost-type codes go into a BStrKst, and every amount goes into one BXtoKst grid keyed
 * by amount kind and cost type. The element's measurement is looked up through the begroting.
 * Callers supply both the begroting and the BBedrag that is reused to fill the grid.
 */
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
    /// bdr is a working value: for each grid cell its Waarde is overwritten and then stored, so
    /// only the last-set Waarde reaches each cell.
    /// </summary>
    public static BElement AsBElement(this Elt elt, IBegroting begroting, BBedrag bdr)
    {
        int eltId = elt.Eltid;
        string cde = elt.Cclcde;
        string oms = elt.Oms;
        string txt = elt.Lngtxt;

        // The stored Dri code is turned into an EDri by BegrotingDb.MaakEDri.
        EDri dri = BegrotingDb.MaakEDri(elt.Dri);
        double hvh = (double)elt.Hvh;
        double mpt = (double)elt.Mpt;
        // A null Mstkid or Oid becomes 0, and an Oid of 0 means no measurement is looked up by id.
        int mstId = elt.Mstkid.GetValueOrDefault();
        string enh = elt.Enh;
        int meetId = elt.Oid.GetValueOrDefault();
        string begCde = elt.Bstcde;
        BStrKst bsk = new BStrKst();
        bsk[EKst.Arbeid] = elt.Bwcarb;
        bsk[EKst.Materiaal] = elt.Bwcmta;
        bsk[EKst.Materieel] = elt.Bwcmte;
        bsk[EKst.Onderaanneming] = elt.Bwcoda;
        string alt = elt.Altcde;
        string ean = elt.Eanartcde;

        string fto = elt.Fto;

        double totUur = (double)elt.Totuur;
        // The grid takes the begroting's currency id and currency list, so all amounts below are
        // in the budget currency.
        BXtoKst bxk = new BXtoKst(begroting._VltId, begroting.BegrotingsValuta);

        // Netto and bruto are filled for four cost types plus Totaal, without a Staart cell.
        bdr.Waarde = (double)elt.Ntoarb;
        bxk[EXto.Netto, EKst.Arbeid] = bdr;
        bdr.Waarde = (double)elt.Ntomta;
        bxk[EXto.Netto, EKst.Materiaal] = bdr;
        bdr.Waarde = (double)elt.Ntomte;
        bxk[EXto.Netto, EKst.Materieel] = bdr;
        bdr.Waarde = (double)elt.Ntooda;
        bxk[EXto.Netto, EKst.Onderaanneming] = bdr;
        bdr.Waarde = (double)elt.Ntotot;
        bxk[EXto.Netto, EKst.Totaal] = bdr;
        bdr.Waarde = (double)elt.Btoarb;
        bxk[EXto.Bruto, EKst.Arbeid] = bdr;
        bdr.Waarde = (double)elt.Btomta;
        bxk[EXto.Bruto, EKst.Materiaal] = bdr;
        bdr.Waarde = (double)elt.Btomte;
        bxk[EXto.Bruto, EKst.Materieel] = bdr;
        bdr.Waarde = (double)elt.Btooda;
        bxk[EXto.Bruto, EKst.Onderaanneming] = bdr;
        bdr.Waarde = (double)elt.Btotot;
        bxk[EXto.Bruto, EKst.Totaal] = bdr;
        double enhprs = (double)elt.Enhprs;
        string plancode = elt.Plncde;
        string locatie = elt.Loccde;

        int stt = elt.Stt;
        string prdStnd = elt.Pstaard;
        double prdFact = (double)elt.Prdfact;
        string arbOnd = elt.Ondcde;
        // The high and low VAT base rows use the same five cost keys.
        bdr.Waarde = (double)elt.Bgharb;
        bxk[EXto.BtwGrondslagHoog, EKst.Arbeid] = bdr;
        bdr.Waarde = (double)elt.Bghmta;
        bxk[EXto.BtwGrondslagHoog, EKst.Materiaal] = bdr;
        bdr.Waarde = (double)elt.Bghmte;
        bxk[EXto.BtwGrondslagHoog, EKst.Materieel] = bdr;
        bdr.Waarde = (double)elt.Bghoda;
        bxk[EXto.BtwGrondslagHoog, EKst.Onderaanneming] = bdr;
        bdr.Waarde = (double)elt.Bghtot;
        bxk[EXto.BtwGrondslagHoog, EKst.Totaal] = bdr;
        bdr.Waarde = (double)elt.Bglarb;
        bxk[EXto.BtwGrondslagLaag, EKst.Arbeid] = bdr;
        bdr.Waarde = (double)elt.Bglmta;
        bxk[EXto.BtwGrondslagLaag, EKst.Materiaal] = bdr;
        bdr.Waarde = (double)elt.Bglmte;
        bxk[EXto.BtwGrondslagLaag, EKst.Materieel] = bdr;
        bdr.Waarde = (double)elt.Bgloda;
        bxk[EXto.BtwGrondslagLaag, EKst.Onderaanneming] = bdr;
        bdr.Waarde = (double)elt.Bgltot;
        bxk[EXto.BtwGrondslagLaag, EKst.Totaal] = bdr;

        string scenario = elt.Scenario;
        Guid mtnGuid = elt.Mtnguid;
        BMeting? bm = null;
        // A positive Oid looks the measurement up by id.
        if (meetId > 0)
        {
            bm = begroting.GeefMeting(meetId);
        }

        // A non-empty Mtnguid then replaces that result. For example, with Oid 7 and a set guid,
        // bm is the guid lookup's result. With Oid 0 and an empty guid, bm stays null.
        if (mtnGuid != Guid.Empty)
        {
            bm =
                begroting.GeefMeting(
                    mtnGuid);
        }

        double btoHvh = (double)elt.Btohvh;

        // The constructor is positional, so the argument order must match BElement's parameter
        // list exactly.
        BElement result = new BElement(eltId, dri, hvh, mpt, enh, totUur, bxk, enhprs, mstId, cde, oms, txt, meetId,
            begCde, bsk, alt, ean, fto, stt, plancode, locatie, arbOnd, bm, prdStnd, prdFact, scenario, mtnGuid, btoHvh);

        return result;
    }
}
