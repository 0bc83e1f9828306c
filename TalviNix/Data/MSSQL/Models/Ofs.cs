/*
 * Models an Ofs row with a Prijs, two integer columns and an Opm text, optionally attached to an
 * Oft through the nullable Oftid and Oft. Onsid has no link property.
 */
namespace TalviNix.Data.MSSQL.Models
{
    public partial class Ofs
    {
        public int Ofsid { get; set; }
        public decimal Prijs { get; set; }
        public int Ingind { get; set; }
        public int Incind { get; set; }
        public string Opm { get; set; } = null!;
        public int? Onsid { get; set; }
        public int? Oftid { get; set; }

        public virtual Oft? Oft { get; set; }
    }
}
