/*
 * Maps a collection post from the business layer onto one Vzp row for SQL Server storage. The row
 * holds the net/gross flag, the total hours and twenty cost amounts. The amounts form a grid of
 * four totals (net, gross, high VAT base, low VAT base) by five cost kinds (labour, material,
 * equipment, subcontracting, total). Each amount is read through GeefXtoKst and cast explicitly to
 * decimal.
 */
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
        // Ntobto is "NTO" when _Nto is true and "BTO" otherwise. Each column name joins a prefix
        // (Nto, Bto, Bgh, Bgl) to a cost suffix (arb, mta, mte, oda, tot), so Bghmta holds the
        // material amount of the high VAT base.
        return new Vzp()
        {
            Vzpid = verzamelpost._Id,
            Docid = docId,
            Ntobto = verzamelpost._Nto? "NTO" : "BTO",
            Totuur = (decimal)verzamelpost._TotUur,
            Ntoarb = (decimal)verzamelpost.GeefXtoKst(EXto.Netto, EKst.Arbeid).Waarde,
            Ntomta = (decimal)verzamelpost.GeefXtoKst(EXto.Netto, EKst.Materiaal).Waarde,
            Ntomte = (decimal)verzamelpost.GeefXtoKst(EXto.Netto, EKst.Materieel).Waarde,
            Ntooda = (decimal)verzamelpost.GeefXtoKst(EXto.Netto, EKst.Onderaanneming).Waarde,
            Ntotot = (decimal)verzamelpost.GeefXtoKst(EXto.Netto, EKst.Totaal).Waarde,
            Btoarb = (decimal)verzamelpost.GeefXtoKst(EXto.Bruto, EKst.Arbeid).Waarde,
            Btomta = (decimal)verzamelpost.GeefXtoKst(EXto.Bruto, EKst.Materiaal).Waarde,
            Btomte = (decimal)verzamelpost.GeefXtoKst(EXto.Bruto, EKst.Materieel).Waarde,
            Btooda = (decimal)verzamelpost.GeefXtoKst(EXto.Bruto, EKst.Onderaanneming).Waarde,
            Btotot = (decimal)verzamelpost.GeefXtoKst(EXto.Bruto, EKst.Totaal).Waarde,
            Bgharb = (decimal)verzamelpost.GeefXtoKst(EXto.BtwGrondslagHoog, EKst.Arbeid).Waarde,
            Bghmta = (decimal)verzamelpost.GeefXtoKst(EXto.BtwGrondslagHoog, EKst.Materiaal).Waarde,
            Bghmte = (decimal)verzamelpost.GeefXtoKst(EXto.BtwGrondslagHoog, EKst.Materieel).Waarde,
            Bghoda = (decimal)verzamelpost.GeefXtoKst(EXto.BtwGrondslagHoog, EKst.Onderaanneming).Waarde,
            Bghtot = (decimal)verzamelpost.GeefXtoKst(EXto.BtwGrondslagHoog, EKst.Totaal).Waarde,
            Bglarb = (decimal)verzamelpost.GeefXtoKst(EXto.BtwGrondslagLaag, EKst.Arbeid).Waarde,
            Bglmta = (decimal)verzamelpost.GeefXtoKst(EXto.BtwGrondslagLaag, EKst.Materiaal).Waarde,
            Bglmte = (decimal)verzamelpost.GeefXtoKst(EXto.BtwGrondslagLaag, EKst.Materieel).Waarde,
            Bgloda = (decimal)verzamelpost.GeefXtoKst(EXto.BtwGrondslagLaag, EKst.Onderaanneming).Waarde,
            Bgltot = (decimal)verzamelpost.GeefXtoKst(EXto.BtwGrondslagLaag, EKst.Totaal).Waarde,
            Eltid = eltId
        };
    }
}
