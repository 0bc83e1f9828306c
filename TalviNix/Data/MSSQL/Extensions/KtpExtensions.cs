/*
 * Turns a Ktp row into a BKostenpost for a given budget. Decimal columns are cast to double, and
 * the amounts are gathered into a BXtoKst grid keyed by net or gross and by cost kind. BVC codes
 * go into a BStrKst. All values are then passed by position to one long constructor, so the
 * argument order must match that constructor.
 */
using System;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Data.MSSQL.Models;

namespace TalviNix.Data.MSSQL.Extensions;

internal static class KtpExtensions
{
    public static BKostenpost AsBKostenpost(this Ktp ktp, IBegroting begroting)
    {
        int bgv = ktp.Ktpid;
        int bva = ktp.Midid;
        string vzpId = ktp.Vzpid;
        // The conversion of the Dri column is left to BegrotingDb.MaakEDri.
        EDri eDri = BegrotingDb.MaakEDri(ktp.Dri);
        double hvh = (double)ktp.Hvh;
        int mstkid = ktp.Mstkid;
        double mpt = (double)ktp.Mpt;
        // A missing Oid becomes 0.
        int num = ktp.Oid.GetValueOrDefault();
        string lngtxt = ktp.Lngtxt;
        double tij = (double)ktp.Tij;
        string bstcde = ktp.Bstcde;
        string altcde = ktp.Altcde;
        double uur = (double)ktp.Uur;
        double fachvh = (double)ktp.Fachvh;
        // The budget's _VltId serves both as the Valuta of every amount and as the first BXtoKst
        // argument, next to BegrotingsValuta.
        int xtoEenhedenAantal = begroting._VltId;
        BXtoKst bXtoKst = new BXtoKst(xtoEenhedenAantal, begroting.BegrotingsValuta);
        BBedrag bBedrag = new BBedrag
        {
            Valuta = xtoEenhedenAantal,
            Waarde = (double)ktp.Ntoarb
        };
        // The same bBedrag variable is rewritten before each indexer assignment, so every Waarde
        // line must stay directly above its own cell. Moving one would file that amount under the
        // wrong net or gross cost cell. Ten cells are filled: Arbeid, Materiaal, Materieel,
        // Onderaanneming and Totaal, each for Netto and then Bruto.
        bXtoKst[EXto.Netto, EKst.Arbeid] = bBedrag;
        bBedrag.Waarde = (double)ktp.Ntomta;
        bXtoKst[EXto.Netto, EKst.Materiaal] = bBedrag;
        bBedrag.Waarde = (double)ktp.Ntomte;
        bXtoKst[EXto.Netto, EKst.Materieel] = bBedrag;
        bBedrag.Waarde = (double)ktp.Ntooda;
        bXtoKst[EXto.Netto, EKst.Onderaanneming] = bBedrag;
        bBedrag.Waarde = (double)ktp.Ntotot;
        bXtoKst[EXto.Netto, EKst.Totaal] = bBedrag;
        bBedrag.Waarde = (double)ktp.Btoarb;
        bXtoKst[EXto.Bruto, EKst.Arbeid] = bBedrag;
        bBedrag.Waarde = (double)ktp.Btomta;
        bXtoKst[EXto.Bruto, EKst.Materiaal] = bBedrag;
        bBedrag.Waarde = (double)ktp.Btomte;
        bXtoKst[EXto.Bruto, EKst.Materieel] = bBedrag;
        bBedrag.Waarde = (double)ktp.Btooda;
        bXtoKst[EXto.Bruto, EKst.Onderaanneming] = bBedrag;
        bBedrag.Waarde = (double)ktp.Btotot;
        bXtoKst[EXto.Bruto, EKst.Totaal] = bBedrag;
        double enhPrs = (double)ktp.Enhprs;
        // Only the four cost kinds get a code here; EKst.Totaal is not set.
        BStrKst bStrKst = new BStrKst();
        bStrKst[EKst.Arbeid] = ktp.Bwcarb;
        bStrKst[EKst.Materiaal] = ktp.Bwcmta;
        bStrKst[EKst.Materieel] = ktp.Bwcmte;
        bStrKst[EKst.Onderaanneming] = ktp.Bwcoda;
        int plaatsingen = ktp.Stt;
        string plancode = ktp.Plncde;
        string localisatie = ktp.Loccde;
        string onderdeelcode = ktp.Ondcde;
        string offertenaam = ktp.Offertenaam;
        string btwarb = ktp.Btwarb;
        string btwmta = ktp.Btwmta;
        string btwmte = ktp.Btwmte;
        string btwoda = ktp.Btwoda;
        string scenario = ktp.Scenario;
        double prdfact = (double)ktp.Prdfact;
        string pstaard = ktp.Pstaard;
        Guid mtnguid = ktp.Mtnguid;
        // The BMiddel carries only the Midid and the budget's _VltId, not the full middel record.
        BMiddel bMiddel = new BMiddel(bva, begroting._VltId);
        // No meting is loaded from the row, so the kostenpost is built with a null meting.
        BMeting meting = null;
        return new BKostenpost(bgv, bMiddel, vzpId, eDri, hvh, mstkid, fachvh, mpt, uur, bXtoKst, enhPrs, num, lngtxt, tij, bstcde, bStrKst, altcde, plaatsingen, plancode, localisatie, onderdeelcode, offertenaam, btwarb, btwmta, btwmte, btwoda, meting, prdfact, pstaard, scenario, mtnguid);
    }
}
