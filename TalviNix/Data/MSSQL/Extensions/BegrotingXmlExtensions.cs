using System.Xml;
using TalviNix.BL;
using TalviNix.Data.MSSQL.Models;

namespace TalviNix.Data.MSSQL.Extensions;

/// <summary>
/// An estimate read from the XML the server gives (<see cref="TradXmlRecords"/>): the start
/// (leesTradXmlStart: header, currencies, the whole structure and the lines of the first block)
/// and each next block of lines (leesTradXmlBlok). The server cuts the blocks; the block size is
/// the one it was asked for.
/// </summary>
public static class BegrotingXmlExtensions
{
    extension(BBegroting)
    {
        /// <summary>
        /// The estimate from the start of its XML; null without a bgr record. With
        /// <see cref="EBgrXmlMode.VerwerkTotaal"/> the stored totals are taken over.
        /// </summary>
        public static IBegroting? LeesXml(XmlReader lezer, EBgrXmlMode xmlMode, IMaxIdBepaler maxIdBepaler, int blokGrootte)
        {
            var records = new TradXmlRecords(lezer);
            List<Bgr> bgr = records.Lees<Bgr>("bgr");
            if (bgr.Count == 0)
            {
                return null;
            }

            BBegroting begroting = BegrotingRecords.MaakBegroting(bgr[0].Nme, bgr[0], BegrotingRecords.MaakValuta(records.Lees<Bva>("bva")),
                maxIdBepaler, xmlMode == EBgrXmlMode.VerwerkTotaal);
            BegrotingRecords.ZetStructuur(begroting, records.Lees<Stu>("stu"), MaakRegels(begroting, records));
            BegrotingRecords.LeesGegevens(begroting, records.Lees<Ulb>("ulb"), records.Lees<Alg>("alg"));
            return begroting;
        }
    }

    /// <summary>
    /// A next block of lines: its lines are hung on the structure lines that have none yet.
    /// </summary>
    public static void VerwerkXml(this IBegroting begroting, XmlReader lezer, EBgrXmlMode xmlMode, int blokGrootte)
    {
        BegrotingRecords.HangRegelsAan(begroting, MaakRegels(begroting, new TradXmlRecords(lezer)));
    }

    private static Dictionary<(EOnderbouwing, int), BBegrotingsRegel> MaakRegels(IBegroting begroting, TradXmlRecords records)
    {
        return BegrotingRecords.MaakRegels(begroting, records.Lees<Mid>("mid"), records.Lees<Vzp>("vzp"), records.Lees<Elt>("elt"),
            records.Lees<Ktp>("ktp"), records.Lees<Osp>("osp"), records.Lees<Cmt>("cmt"));
    }
}
