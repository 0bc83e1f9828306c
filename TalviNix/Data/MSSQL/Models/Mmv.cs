/*
 * Models an Mmv row with the same Docid and Mid columns as Mdl, plus Nme, Oms and a decimal Wde,
 * linked back to its Mdl.
 */
namespace TalviNix.Data.MSSQL.Models
{
    public partial class Mmv
    {
        public int Docid { get; set; }
        public int Mid { get; set; }
        public string Nme { get; set; } = null!;
        public string Oms { get; set; } = null!;
        public decimal Wde { get; set; }

        public virtual Mdl Mdl { get; set; } = null!;
    }
}
