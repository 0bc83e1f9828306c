/*
 * Holds one Bva record: Vlt text, decimal Koers, optional Teken, Datum and Oms, and Bgr and Mid
 * collections that start empty.
 */
using System.Collections.Generic;

namespace TalviNix.Data.MSSQL.Models;

public class Bva
{
    public string Vlt { get; set; } = null!;

    public string? Teken { get; set; }

    public decimal Koers { get; set; }

    public string? Datum { get; set; }

    public string? Oms { get; set; }

    public int Docid { get; set; }

    public int Bvaid { get; set; }

    public ICollection<Bgr> Bgr { get; set; } = new HashSet<Bgr>();

    public ICollection<Mid> Mid { get; set; } = new HashSet<Mid>();
}
