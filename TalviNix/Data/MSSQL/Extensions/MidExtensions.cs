/*
 * Maps a Mid row to a BMiddel. Decimal columns are cast to double, nullable numbers become 0, and
 * the change date is converted through the IBStatics service. Four cost-kind factors are packed
 * into a BDblKst. All fields are then passed by position to the BMiddel constructor.
 */
using System;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.DependencyConfiguration;

namespace TalviNix.Data.MSSQL.Extensions;

internal static class MidExtensions
{
    /// <summary>
    /// Resolved once from the IoC container when this type is first used, and shared by every call.
    /// </summary>
    private static readonly IBStatics _statics = IoC.Resolve<IBStatics>();

    public static BMiddel AsBMiddel(this Models.Mid mid)
    {
        int midid = mid.Midid;
        string midcde = mid.Midcde;
        double uurnrm = (double)mid.Uurnrm;
        double enhprsmta = (double)mid.Enhprsmta;
        double enhprsmte = (double)mid.Enhprsmte;
        double enhprsoda = (double)mid.Enhprsoda;
        string oms = mid.Oms;
        string enh = mid.Enh;
        string tijenh = mid.Tijenh;
        string eanartcde = mid.Eanartcde;
        string fto = mid.Fto;
        _ = mid.Wzgdtm;
        string ulncde = mid.Ulncde;
        // Wzgdtm is kept as a SQL string in the row; SQLStr2Dtm turns it into the DateTime the
        // constructor needs.
        DateTime wzgdtm = _statics.SQLStr2Dtm(mid.Wzgdtm);
        BDblKst bDblKst = new BDblKst();
        bDblKst[EKst.Arbeid] = (double)mid.Facarb;
        bDblKst[EKst.Materiaal] = (double)mid.Facmta;
        bDblKst[EKst.Materieel] = (double)mid.Facmte;
        bDblKst[EKst.Onderaanneming] = (double)mid.Facoda;
        // A missing Bgrvltid becomes 0.
        int bgrvltid = mid.Bgrvltid ?? 0;
        string levgtincde = mid.Levgtincde;
        string levnaam = mid.Levnaam;
        string levartcode = mid.Levartcode;
        // The supplier price date is converted by BMiddel's own helper and may stay null.
        DateTime? dtm = BMiddel.ConvertLeverancierArtikelPrijsToDateTime(mid.Levartprdt);
        // Missing supplier price and discount percentages become 0.0, as Kltkrtpct does below.
        double levbrmatpr = (!mid.Levbrmatpr.HasValue) ? 0.0 : ((double)mid.Levbrmatpr.Value);
        double levkrtpct = (!mid.Levkrtpct.HasValue) ? 0.0 : ((double)mid.Levkrtpct.Value);
        double untnrmbb = (double)mid.Untnrmbb;
        double untnrmbl = (double)mid.Untnrmbl;
        double untnrmne = (double)mid.Untnrmne;
        double untnrmnr = (double)mid.Untnrmnr;
        int uurnrmtpe = mid.Uurnrmtpe;
        string unttaakcde = mid.Unttaakcde;
        string krtgrpcde = mid.Krtgrpcde;
        double kltkrtpct = ((!mid.Kltkrtpct.HasValue) ? 0.0 : ((double)mid.Kltkrtpct.Value));
        string ibcode = mid.ibcode;
        int bloksts = mid.bloksts;
        int beschsts = mid.beschsts;
        // The integer uurnrmtpe is cast to EUurnrmtpe as it stands.
        return new BMiddel(midid, midcde, oms, enh, uurnrm, bgrvltid, enhprsmta, enhprsmte, enhprsoda, tijenh, eanartcde, fto, wzgdtm, bDblKst, ulncde, levgtincde, levnaam, levartcode, dtm, levbrmatpr, levkrtpct, untnrmbb, untnrmbl, untnrmne, untnrmnr, (EUurnrmtpe)uurnrmtpe, krtgrpcde, unttaakcde, kltkrtpct, ibcode, bloksts, beschsts);
    }
}
