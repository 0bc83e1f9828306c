/*
 * Models an Msk row of six integer columns that belongs to one Mst, which lists it in Mst.Msk, and
 * to one Bgr document through Doc.
 */
namespace TalviNix.Data.MSSQL.Models
{
    public partial class Msk
    {
        public int Docid { get; set; }
        public int Mstid { get; set; }
        public int Kid { get; set; }
        public int Klmid { get; set; }
        public int Rglid { get; set; }
        public int Docintid { get; set; }

        public virtual Bgr Doc { get; set; } = null!;
        public virtual Mst Mst { get; set; } = null!;
    }
}
