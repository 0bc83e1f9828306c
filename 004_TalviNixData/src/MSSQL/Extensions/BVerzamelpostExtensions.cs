using TalviNix.BL;
using TalviNix.Data.MSSQL.Models;

namespace TalviNix.Data.MSSQL.Extensions;

internal static class BVerzamelpostExtensions
{
    /// <summary>
    /// The record's own id comes from the collection post; the document and element ids come from
    /// the caller.
    /// </summary>
    public static Vzp AsVzp(this BVerzamelpost verzamelpost, int docId, int eltId)
    {
        return new Vzp()
        {
            Vzpid = verzamelpost._Id,
            Docid = docId,
            Ntobto = verzamelpost._Nto? "NTO" : "BTO",
            Totuur = (decimal)verzamelpost._TotUur,
            Ntoarb = (decimal)verzamelpost.GeefXtoKst(EXto.NTO, EKst.ARB).Waarde,
            Ntomta = (decimal)verzamelpost.GeefXtoKst(EXto.NTO, EKst.MTA).Waarde,
            Ntomte = (decimal)verzamelpost.GeefXtoKst(EXto.NTO, EKst.MTE).Waarde,
            Ntooda = (decimal)verzamelpost.GeefXtoKst(EXto.NTO, EKst.ODA).Waarde,
            Ntotot = (decimal)verzamelpost.GeefXtoKst(EXto.NTO, EKst.TOT).Waarde,
            Btoarb = (decimal)verzamelpost.GeefXtoKst(EXto.BTO, EKst.ARB).Waarde,
            Btomta = (decimal)verzamelpost.GeefXtoKst(EXto.BTO, EKst.MTA).Waarde,
            Btomte = (decimal)verzamelpost.GeefXtoKst(EXto.BTO, EKst.MTE).Waarde,
            Btooda = (decimal)verzamelpost.GeefXtoKst(EXto.BTO, EKst.ODA).Waarde,
            Btotot = (decimal)verzamelpost.GeefXtoKst(EXto.BTO, EKst.TOT).Waarde,
            Bgharb = (decimal)verzamelpost.GeefXtoKst(EXto.BGH, EKst.ARB).Waarde,
            Bghmta = (decimal)verzamelpost.GeefXtoKst(EXto.BGH, EKst.MTA).Waarde,
            Bghmte = (decimal)verzamelpost.GeefXtoKst(EXto.BGH, EKst.MTE).Waarde,
            Bghoda = (decimal)verzamelpost.GeefXtoKst(EXto.BGH, EKst.ODA).Waarde,
            Bghtot = (decimal)verzamelpost.GeefXtoKst(EXto.BGH, EKst.TOT).Waarde,
            Bglarb = (decimal)verzamelpost.GeefXtoKst(EXto.BGL, EKst.ARB).Waarde,
            Bglmta = (decimal)verzamelpost.GeefXtoKst(EXto.BGL, EKst.MTA).Waarde,
            Bglmte = (decimal)verzamelpost.GeefXtoKst(EXto.BGL, EKst.MTE).Waarde,
            Bgloda = (decimal)verzamelpost.GeefXtoKst(EXto.BGL, EKst.ODA).Waarde,
            Bgltot = (decimal)verzamelpost.GeefXtoKst(EXto.BGL, EKst.TOT).Waarde,
            Eltid = eltId
        };
    }
}
