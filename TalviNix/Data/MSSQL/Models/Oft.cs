/*
 * Models an Oft row with an optional Datum, a Naam and a Totaal, optionally linked to one Ond. It
 * holds the Ofs rows whose Oft property points back to it.
 */
using System;
using System.Collections.Generic;

namespace TalviNix.Data.MSSQL.Models
{
    public partial class Oft
    {
        public Oft()
        {
            Ofs = new HashSet<Ofs>();
        }

        public int Oftid { get; set; }
        public DateTime? Datum { get; set; }
        public string Naam { get; set; } = null!;
        public int Oind { get; set; }
        public string Opm { get; set; } = null!;
        public int? Ondid { get; set; }
        public decimal Totaal { get; set; }

        public virtual Ond? Ond { get; set; }
        public virtual ICollection<Ofs> Ofs { get; set; }
    }
}
