/*
 * Holds one Ktp row of integer, text and decimal columns plus a Mtnguid, with links to its Bgr
 * document (Doc), its Mid record and the Ons rows that point back through Ons.Ktp. Non-nullable
 * strings are set to null!, which only silences the compiler's nullable warning, so they still
 * hold null until assigned.
 */
using TalviNix.Data.MSSQL.Models;
using System;
using System.Collections.Generic;

namespace TalviNix.Data.MSSQL.Models
{
    public partial class Ktp
    {
        public Ktp()
        {
            // Ons starts as an empty HashSet, so Ons rows can be added or enumerated without a
            // null check.
            Ons = new HashSet<Ons>();
        }

        public int Docid { get; set; }
        public int Ktpid { get; set; }
        public int Midid { get; set; }
        public string Vzpid { get; set; } = null!;
        public string Lngtxt { get; set; } = null!;
        public string Dri { get; set; } = null!;
        public decimal Hvh { get; set; }
        public int Mstkid { get; set; }
        public decimal Fachvh { get; set; }
        public decimal Mpt { get; set; }
        public decimal Tij { get; set; }
        /// <summary>
        /// Oid is the only nullable integer here, and null means no value was stored.
        /// </summary>
        public int? Oid { get; set; }
        public string Bstcde { get; set; } = null!;
        public string Bwcarb { get; set; } = null!;
        public string Bwcmta { get; set; } = null!;
        public string Bwcmte { get; set; } = null!;
        public string Bwcoda { get; set; } = null!;
        public string Altcde { get; set; } = null!;
        public decimal Uur { get; set; }
        /// <summary>
        /// Ntoarb to Ntotot and Btoarb to Btotot are two parallel sets of five decimals with the
        /// suffixes arb, mta, mte, oda and tot.
        /// </summary>
        public decimal Ntoarb { get; set; }
        public decimal Ntomta { get; set; }
        public decimal Ntomte { get; set; }
        public decimal Ntooda { get; set; }
        public decimal Ntotot { get; set; }
        public decimal Btoarb { get; set; }
        public decimal Btomta { get; set; }
        public decimal Btomte { get; set; }
        public decimal Btooda { get; set; }
        public decimal Btotot { get; set; }
        public decimal Enhprs { get; set; }
        public int Stt { get; set; }
        public string Plncde { get; set; } = null!;
        public string Loccde { get; set; } = null!;
        public decimal Prdfact { get; set; }
        public string Pstaard { get; set; } = null!;
        public string Ondcde { get; set; } = null!;
        public string Offertenaam { get; set; } = null!;
        /// <summary>
        /// Btwarb to Btwoda use the same four suffixes arb, mta, mte and oda, as do Bwcarb to
        /// Bwcoda above.
        /// </summary>
        public string Btwarb { get; set; } = null!;
        public string Btwmta { get; set; } = null!;
        public string Btwmte { get; set; } = null!;
        public string Btwoda { get; set; } = null!;
        public string Scenario { get; set; } = null!;
        public Guid Mtnguid { get; set; }

        /// <summary>
        /// Doc and Mid are declared non-nullable with null!, so they are null until the related row
        /// is loaded or assigned.
        /// </summary>
        public virtual Bgr Doc { get; set; } = null!;
        public virtual Mid Mid { get; set; } = null!;
        public virtual ICollection<Ons> Ons { get; set; }
    }
}
