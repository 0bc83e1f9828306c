/*
 * Models an Mmk row with the same Docid and Mid columns as Mdl, a short Mki and four text columns,
 * linked back to its Mdl.
 */
namespace TalviNix.Data.MSSQL.Models
{
    public partial class Mmk
    {
        public int Docid { get; set; }
        public int Mid { get; set; }
        public short Mki { get; set; }
        public string Nme { get; set; } = null!;
        public string Dla { get; set; } = null!;
        public string Msk { get; set; } = null!;
        public string Fml { get; set; } = null!;

        public virtual Mdl Mdl { get; set; } = null!;
    }
}
