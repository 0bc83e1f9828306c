/*
 * Models an Mgr row of six integer columns, among them Mstid, Rglsoort, Rglid and Klmid, tied to
 * one Bgr document through Doc.
 */
namespace TalviNix.Data.MSSQL.Models
{
    public partial class Mgr
    {
        public int Docid { get; set; }
        public int Mgoid { get; set; }
        public int Mstid { get; set; }
        public int Rglsoort { get; set; }
        public int Rglid { get; set; }
        public int Klmid { get; set; }

        public virtual Bgr Doc { get; set; } = null!;
    }
}
