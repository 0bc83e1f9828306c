/*
 * Models an Ons row with optional text columns, the Hvh and Prijs amounts and four nullable ids.
 * It is optionally linked to an Ond and to a Ktp whose Ons collection lists it.
 */
namespace TalviNix.Data.MSSQL.Models
{
    public partial class Ons
    {
        public int Onsid { get; set; }
        /// <summary>
        /// The text properties are typed string? yet set to null!, and since the type already
        /// allows null, each one may be null and needs a check before use.
        /// </summary>
        public string? Cd { get; set; } = null!;
        public int Rglnr { get; set; }
        public string? Stk { get; set; } = null!;
        public string? Enh { get; set; } = null!;
        public string? Oms { get; set; } = null!;
        public decimal Hvh { get; set; }
        public decimal Prijs { get; set; }
        public int? Ondid { get; set; }
        public int? Ktpid { get; set; }
        public int? Docid { get; set; }
        public int? Mamoind { get; set; }
        public string? Eanartcde { get; set; } = null!;
        public string? Bstcde { get; set; } = null!;
        public string? Bwcarb { get; set; } = null!;
        public string? Bwcmta { get; set; } = null!;
        public string? Bwcmte { get; set; } = null!;
        public string? Bwcoda { get; set; } = null!;
        public string? Altcde { get; set; } = null!;
        public string? Plncde { get; set; } = null!;
        public string? Loccde { get; set; } = null!;
        public string? Ondcde { get; set; } = null!;

        /// <summary>
        /// Ktp is declared without ? and without an initialiser, so it is null until set even
        /// though its type does not show this.
        /// </summary>
        public virtual Ktp Ktp { get; set; }
        public virtual Ond? Ond { get; set; }
    }
}
