/*
 * Models a Prj row placed in one Map, optionally linked to a second Map (Bgrmap) and to a Bgr
 * (Totbgr). It holds the Ond rows whose Prj property points back to it.
 */
using System;
using System.Collections.Generic;

namespace TalviNix.Data.MSSQL.Models
{
    public partial class Prj
    {
        public Prj()
        {
            Ond = new HashSet<Ond>();
        }

        public int Mapid { get; set; }
        public int Id { get; set; }
        public string Cd { get; set; } = null!;
        public string Oms { get; set; } = null!;
        public int? Bgrmapid { get; set; }
        public DateTime? Prjdatum { get; set; }
        public string Vlt { get; set; } = null!;
        public string Offvrs { get; set; } = null!;
        public DateTime? Offdatum { get; set; }
        public int? Totbgrid { get; set; }

        public virtual Map? Bgrmap { get; set; }
        /// <summary>
        /// Map is required and set to null!, while Bgrmap and Totbgr are nullable, matching the int
        /// Mapid and the nullable Bgrmapid and Totbgrid.
        /// </summary>
        public virtual Map Map { get; set; } = null!;
        public virtual Bgr? Totbgr { get; set; }
        public virtual ICollection<Ond> Ond { get; set; }
    }
}
