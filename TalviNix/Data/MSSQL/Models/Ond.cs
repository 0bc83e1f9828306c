/*
 * Models an Ond row with code, text and decimal columns such as Inkbedr and Totaal, optionally
 * linked to one Prj through Prjid. It holds Oft and Ons collections whose rows point back through
 * their own Ond property.
 */
using System.Collections.Generic;

namespace TalviNix.Data.MSSQL.Models
{
    public partial class Ond
    {
        public Ond()
        {
            // Both collections start empty, so they can be added to without a null check.
            Oft = new HashSet<Oft>();
            Ons = new HashSet<Ons>();
        }

        public int Ondid { get; set; }
        public string Cd { get; set; } = null!;
        public int Rglnr { get; set; }
        public string Oms { get; set; } = null!;
        public string Enh { get; set; } = null!;
        public decimal Hvh { get; set; }
        public string Naam { get; set; } = null!;
        public int Oftind { get; set; }
        public decimal Inkbedr { get; set; }
        public int? Prjid { get; set; }
        public decimal Totaal { get; set; }
        public string Usr { get; set; } = null!;

        public virtual Prj? Prj { get; set; }
        public virtual ICollection<Oft> Oft { get; set; }
        public virtual ICollection<Ons> Ons { get; set; }
    }
}
