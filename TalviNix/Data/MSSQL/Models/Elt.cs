/*
 * Entity Framework Core fills this plain entity class from one database row, mapping each column
 * to a property. The Doc reference and the Ulc and Vzp collections carry related rows, and Docid
 * and Eltid together with Mtnguid are the identifying values present. The class has no behaviour
 * of its own.
 */
using System;
using System.Collections.Generic;

namespace TalviNix.Data.MSSQL.Models;

public class Elt
{
    public int Docid { get; set; }

    public int Eltid { get; set; }

    /// <summary>
    /// The null! initializer satisfies the compiler for a non-nullable string that Entity Framework
    /// assigns on load; a newly constructed Elt still holds null here until code sets it.
    /// </summary>
    public string Cclcde { get; set; } = null!;

    public string Oms { get; set; }

    public string Lngtxt { get; set; }

    public string? Dri { get; set; }

    public decimal Hvh { get; set; }

    public decimal Mpt { get; set; }

    /// <summary>
    /// Mstkid and Oid are nullable, so a row may leave them empty, and null is a different value
    /// from zero.
    /// </summary>
    public int? Mstkid { get; set; }

    public string? Enh { get; set; }

    public int? Oid { get; set; }

    public string? Bstcde { get; set; }

    public string Bwcarb { get; set; }

    public string Bwcmta { get; set; }

    public string Bwcmte { get; set; }

    public string Bwcoda { get; set; }

    public string Altcde { get; set; }

    public string Eanartcde { get; set; }

    public string Fto { get; set; }

    public decimal Totuur { get; set; }

    /// <summary>
    /// The Nto, Bto, Bgh and Bgl decimal groups each repeat the suffixes arb, mta, mte, oda and
    /// tot, the same suffixes as the Bwc strings above.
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

    public string Plncde { get; set; }

    public string Loccde { get; set; }

    public int Stt { get; set; }

    public decimal Prdfact { get; set; }

    public string Pstaard { get; set; }

    public string Ondcde { get; set; }

    public decimal Bgharb { get; set; }

    public decimal Bghmta { get; set; }

    public decimal Bghmte { get; set; }

    public decimal Bghoda { get; set; }

    public decimal Bghtot { get; set; }

    public decimal Bglarb { get; set; }

    public decimal Bglmta { get; set; }

    public decimal Bglmte { get; set; }

    public decimal Bgloda { get; set; }

    public decimal Bgltot { get; set; }

    public string Scenario { get; set; }

    public Guid Mtnguid { get; set; }

    public decimal Btohvh { get; set; }

    /// <summary>
    /// Like Cclcde, this reference is only filled when Entity Framework loads or fixes up the
    /// related Bgr, so it is null on a fresh Elt.
    /// </summary>
    public Bgr Doc { get; set; } = null!;

    /// <summary>
    /// Both collections start as empty HashSets, so a new Elt can be enumerated or added to without
    /// a null check.
    /// </summary>
    public ICollection<Ulc> Ulc { get; set; } = new HashSet<Ulc>();

    public ICollection<Vzp> Vzp { get; set; } = new HashSet<Vzp>();
}
