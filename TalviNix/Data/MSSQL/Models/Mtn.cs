/*
 * Models an Mtn row with the decimals Schaalx and Schaaly, a Provider string, XML text and a
 * Mtnguid, tied to one Bgr document. Ktp carries a Mtnguid of the same Guid type.
 */
using System;

namespace TalviNix.Data.MSSQL.Models
{
    public partial class Mtn
    {
        public int Docid { get; set; }
        public int Mtnid { get; set; }
        public decimal Schaalx { get; set; }
        public decimal Schaaly { get; set; }
        public string Provider { get; set; } = null!;
        public string Mtnxml { get; set; } = null!;
        public Guid Mtnguid { get; set; }

        public virtual Bgr Doc { get; set; } = null!;
    }
}
