/*
 * Models an Mst row with Mdlid, two text columns and XML text in Mstxml, linked to one Bgr
 * document and one Mdl.
 */
using System.Collections.Generic;

namespace TalviNix.Data.MSSQL.Models
{
    public partial class Mst
    {
        public Mst()
        {
            // Msk starts empty, so Msk rows can be added at once.
            Msk = new HashSet<Msk>();
        }

        public int Docid { get; set; }
        public int Mstid { get; set; }
        public int Mdlid { get; set; }
        public string Oms { get; set; } = null!;
        public string Opm { get; set; } = null!;
        public string Mstxml { get; set; } = null!;

        public virtual Bgr Doc { get; set; } = null!;
        public virtual Mdl Mdl { get; set; } = null!;
        public virtual ICollection<Msk> Msk { get; set; }
    }
}
