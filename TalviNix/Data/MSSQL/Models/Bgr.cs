/*
 * Holds one Bgr record, which Alg, Bbd, BgrDoc and Cmt point back to through their Doc property.
 * Amounts are decimals and optional values are nullable. Each related record type sits in its own
 * collection, and Mapid and Bvaid sit next to the single Map and Bva references.
 */
using System.Collections.Generic;

namespace TalviNix.Data.MSSQL.Models;

public class Bgr
{
    public int Mapid { get; set; }

    public int Docid { get; set; }

    /// <summary>
    /// null! only silences nullable warnings; the property is really null until it is assigned.
    /// </summary>
    public string Nme { get; set; } = null!;

    public int Vrs { get; set; }

    public string? Dtm { get; set; }

    public string Tpe { get; set; } = null!;

    public string? Vlt { get; set; }

    public string? Oms { get; set; }

    public string? Rko { get; set; }

    public decimal Totuur { get; set; }

    public decimal Ntoarb { get; set; }

    public decimal Ntomta { get; set; }

    public decimal Ntomte { get; set; }

    public decimal Ntooda { get; set; }

    public decimal Ntostr { get; set; }

    public decimal Ntotot { get; set; }

    public decimal Btoarb { get; set; }

    public decimal Btomta { get; set; }

    public decimal Btomte { get; set; }

    public decimal Btooda { get; set; }

    public decimal Btostr { get; set; }

    public decimal Btotot { get; set; }

    public string? Usr { get; set; }

    public int? Prjid { get; set; }

    public int? Freq { get; set; }

    public int? Invind { get; set; }

    public int? Aclind { get; set; }

    public string? Vbld { get; set; }

    public string? Inbjt { get; set; }

    public int Bvaid { get; set; }

    /// <summary>
    /// Collections start as empty HashSet instances, so items can be added without a null check.
    /// These classes do not override Equals, so a set only rejects adding the very same object
    /// twice, not two records with equal values.
    /// </summary>
    public ICollection<Alg> Alg { get; set; } = new HashSet<Alg>();

    public Bva Bva { get; set; } = null!;

    public ICollection<Bbd> Bbd { get; set; } = new HashSet<Bbd>();

    public ICollection<BgrDoc> BgrDoc { get; set; }

    public ICollection<Cmt> Cmt { get; set; } = new HashSet<Cmt>();

    public ICollection<Elt> Elt { get; set; } = new HashSet<Elt>();

    public ICollection<Ktp> Ktp { get; set; } = new HashSet<Ktp>();

    public ICollection<Mgr> Mgr { get; set; } = new HashSet<Mgr>();

    public ICollection<Mid> Mid { get; set; } = new HashSet<Mid>();

    public ICollection<Msk> Msk { get; set; } = new HashSet<Msk>();

    public ICollection<Mst> Mst { get; set; } = new HashSet<Mst>();

    public ICollection<Mtn> Mtn { get; set; } = new HashSet<Mtn>();

    public Map Map { get; set; } = null!;

    public ICollection<Osp> Osp { get; set; } = new HashSet<Osp>();

    public ICollection<Prj> Prj { get; set; } = new HashSet<Prj>();

    public ICollection<Stu> Stu { get; set; } = new HashSet<Stu>();

    public ICollection<Ulb> Ulb { get; set; } = new HashSet<Ulb>();

    public ICollection<Ulc> Ulc { get; set; } = new HashSet<Ulc>();

    public ICollection<Vzp> Vzp { get; set; } = new HashSet<Vzp>();
}
