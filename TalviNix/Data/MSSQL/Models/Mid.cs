/*
 * Models a Mid row of text, decimal and integer columns, linked to one Bgr document (Doc) and one
 * Bva. It also holds the Ktp rows whose Mid property points back to it.
 */
using System.Collections.Generic;

namespace TalviNix.Data.MSSQL.Models
{
    public partial class Mid
    {
        public Mid()
        {
            // Ktp starts empty, so Ktp rows can be added without a null check.
            Ktp = new HashSet<Ktp>();
        }

        public int Docid { get; set; }
        public int Midid { get; set; }
        public string Midcde { get; set; } = null!;
        public string Oms { get; set; } = null!;
        public string Enh { get; set; } = null!;
        public decimal Uurnrm { get; set; }
        /// <summary>
        /// Enhprsmta to Enhprsoda use the suffixes mta, mte and oda, and Facarb to Facoda add arb,
        /// matching the column groups on Ktp.
        /// </summary>
        public decimal Enhprsmta { get; set; }
        public decimal Enhprsmte { get; set; }
        public decimal Enhprsoda { get; set; }
        public string Tijenh { get; set; } = null!;
        public string Eanartcde { get; set; } = null!;
        public string Fto { get; set; } = null!;
        public string Wzgdtm { get; set; } = null!;
        public string Ulncde { get; set; } = null!;
        public decimal Facarb { get; set; }
        public decimal Facmta { get; set; }
        public decimal Facmte { get; set; }
        public decimal Facoda { get; set; }
        /// <summary>
        /// Bgrvltid is the only nullable int here, and null means it is unset.
        /// </summary>
        public int? Bgrvltid { get; set; }
        public string Levgtincde { get; set; } = null!;
        public string Levnaam { get; set; } = null!;
        public string Levartcode { get; set; } = null!;
        public string Levartprdt { get; set; } = null!;
        /// <summary>
        /// Levbrmatpr, Levkrtpct and Kltkrtpct are nullable decimals, so arithmetic on them needs a
        /// null check or a default first.
        /// </summary>
        public decimal? Levbrmatpr { get; set; }
        public decimal? Levkrtpct { get; set; }
        public decimal Untnrmbb { get; set; }
        public decimal Untnrmbl { get; set; }
        public decimal Untnrmne { get; set; }
        public decimal Untnrmnr { get; set; }
        public int Uurnrmtpe { get; set; }
        public string Krtgrpcde { get; set; } = null!;
        public string Unttaakcde { get; set; } = null!;
        public decimal? Kltkrtpct { get; set; }
        /// <summary>
        /// ibcode, bloksts and beschsts are spelled in lower case, unlike the other properties, and
        /// must be referenced with exactly that spelling.
        /// </summary>
        public string ibcode { get; set; } = null!;
        public int bloksts { get; set; }

        public int beschsts { get; set; }

        public virtual Bva Bva { get; set; } = null!;
        public virtual Bgr Doc { get; set; } = null!;
        public virtual ICollection<Ktp> Ktp { get; set; }
    }
}
