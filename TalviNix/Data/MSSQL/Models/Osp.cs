/*
 * Models an Osp row tied to one Bgr document, with a Cclcde code, an Oms text and two parallel
 * groups of five decimals. These are Pctarb to Pctaks and Bdrarb to Bdraks, with the suffixes arb,
 * mta, mte, oda and aks.
 */
namespace TalviNix.Data.MSSQL.Models
{
    public partial class Osp
    {
        public int Docid { get; set; }
        public int Ospid { get; set; }
        public string Cclcde { get; set; } = null!;
        public string Oms { get; set; } = null!;
        public decimal Pctarb { get; set; }
        public decimal Pctmta { get; set; }
        public decimal Pctmte { get; set; }
        public decimal Pctoda { get; set; }
        public decimal Pctaks { get; set; }
        public decimal Bdrarb { get; set; }
        public decimal Bdrmta { get; set; }
        public decimal Bdrmte { get; set; }
        public decimal Bdroda { get; set; }
        public decimal Bdraks { get; set; }
        /// <summary>
        /// Bwcarb to Bwcoda, Altcde, Stt, Plncde, Loccde and Mpt share their names and types with
        /// columns on Ktp, and Ulncde shares its name and type with Mid.
        /// </summary>
        public string Bwcarb { get; set; } = null!;
        public string Bwcmta { get; set; } = null!;
        public string Bwcmte { get; set; } = null!;
        public string Bwcoda { get; set; } = null!;
        public string Altcde { get; set; } = null!;
        public int Stt { get; set; }
        public string Ulncde { get; set; } = null!;
        public decimal Levbtomta { get; set; }
        public string Plncde { get; set; } = null!;
        public string Loccde { get; set; } = null!;
        public decimal Mpt { get; set; }

        public virtual Bgr Doc { get; set; } = null!;
    }
}
