/*
 * Holds one Bbd record tied to a Bgr through Docid and Doc. Non-nullable strings start as null!
 * and must be set before the object is used.
 */
namespace TalviNix.Data.MSSQL.Models;

public class Bbd
{
    public int Docid { get; set; }

    public int Sie { get; set; }

    public int Vlgnr { get; set; }

    public string Cclcde { get; set; } = null!;

    public string? Oms { get; set; }

    public string Srt { get; set; } = null!;

    public int Mstkid { get; set; }

    public int Afd { get; set; }

    public decimal Bdrpcthvh { get; set; }

    public string? Kst { get; set; }

    public string Vzpid { get; set; } = null!;

    public Bgr Doc { get; set; } = null!;
}
