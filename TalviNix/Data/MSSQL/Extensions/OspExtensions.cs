/*
 * Maps an Osp row to a BOpslagpost. Percentages go into a BDblKst keyed by cost kind, amounts into
 * a BBdrKst keyed by integer index, and the other columns are passed by position.
 */
using TalviNix.BL;
using TalviNix.Data.MSSQL.Models;

namespace TalviNix.Data.MSSQL.Extensions;

internal static class OspExtensions
{
    /// <summary>
    /// The id comes from the caller, not from the row.
    /// </summary>
    public static BOpslagpost AsBOpslagPost(this Osp osp, int id, IBegroting begroting)
    {
        // Pctaks fills the EKst.Totaal slot.
        BDblKst pctKst = new BDblKst
        {
            [EKst.Arbeid] = (double)osp.Pctarb,
            [EKst.Materiaal] = (double)osp.Pctmta,
            [EKst.Materieel] = (double)osp.Pctmte,
            [EKst.Onderaanneming] = (double)osp.Pctoda,
            [EKst.Totaal] = (double)osp.Pctaks
        };
        // Amounts are set at indices 0 to 3 and 5, with Bdraks at 5; index 4 gets no value here.
        BBdrKst bdrKst = new BBdrKst(begroting._VltId)
        {
            [0] = (double)osp.Bdrarb,
            [1] = (double)osp.Bdrmta,
            [2] = (double)osp.Bdrmte,
            [3] = (double)osp.Bdroda,
            [5] = (double)osp.Bdraks
        };
        string oms = osp.Oms;
        string cclcde = osp.Cclcde;
        int stt = osp.Stt;
        string bwcarb = osp.Bwcarb;
        string bwcmta = osp.Bwcmta;
        string bwcmte = osp.Bwcmte;
        string bwcoda = osp.Bwcoda;
        string altcde = osp.Altcde;
        string ulncde = osp.Ulncde;
        double levbtomta = (double)osp.Levbtomta;
        string plncde = osp.Plncde;
        string loccde = osp.Loccde;
        double mpt = (double)osp.Mpt;
        // Levbtomta is read before plncde but is passed as the last argument, after mpt.
        return new BOpslagpost(id, pctKst, bdrKst, oms, cclcde, stt, bwcarb, bwcmta, bwcmte, bwcoda, altcde, ulncde, plncde, loccde, mpt, levbtomta);
    }
}
