/*
 * Holds one Alg record: Nme, Cat and Tpe strings, optional Oms, Wde and Rglnr, and a Doc link to
 * its Bgr.
 */
namespace TalviNix.Data.MSSQL.Models;

public class Alg
{
    public int Docid { get; set; }

    public string Nme { get; set; } = null!;

    public string Cat { get; set; } = null!;

    public string Tpe { get; set; } = null!;

    public string? Oms { get; set; }

    public string? Wde { get; set; }

    public int? Rglnr { get; set; }

    public int Mstkid { get; set; }

    public Bgr Doc { get; set; } = null!;
}
