/*
 * Models an Mdl row with Docid, Mid, text columns and a short Sgk, and holds the Mmk, Mmv and Mst
 * rows whose Mdl property points back to it.
 */
using System.Collections.Generic;

namespace TalviNix.Data.MSSQL.Models
{
    public partial class Mdl
    {
        public Mdl()
        {
            Mmk = new HashSet<Mmk>();
            Mmv = new HashSet<Mmv>();
            Mst = new HashSet<Mst>();
        }

        public int Docid { get; set; }
        /// <summary>
        /// Mid is an int column here, not a link to the Mid class.
        /// </summary>
        public int Mid { get; set; }
        public string Nme { get; set; } = null!;
        public string Oms { get; set; } = null!;
        public string Tlt { get; set; } = null!;
        public string Url { get; set; } = null!;
        public short Sgk { get; set; }
        public string Pom { get; set; } = null!;
        public string Dtm { get; set; } = null!;

        public virtual ICollection<Mmk> Mmk { get; set; }
        public virtual ICollection<Mmv> Mmv { get; set; }
        public virtual ICollection<Mst> Mst { get; set; }
    }
}
