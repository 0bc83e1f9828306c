/*
 * Models a Map row with Mapid, Prtid and Nme, plus one Bgr collection and two Prj collections, all
 * of which the constructor starts empty.
 */
using System.Collections.Generic;

namespace TalviNix.Data.MSSQL.Models
{
    public partial class Map
    {
        public Map()
        {
            Bgr = new HashSet<Bgr>();
            PrjBgrmap = new HashSet<Prj>();
            PrjMap = new HashSet<Prj>();
        }

        public int Mapid { get; set; }
        public int Prtid { get; set; }
        public string Nme { get; set; } 

        public virtual ICollection<Bgr> Bgr { get; set; }
        /// <summary>
        /// The two Prj collections mirror the two Map references on Prj, which are Bgrmap and Map.
        /// </summary>
        public virtual ICollection<Prj> PrjBgrmap { get; set; }
        public virtual ICollection<Prj> PrjMap { get; set; }
    }
}
