/*
 * Holds one Cmt record: Txt with Stt and Cclcde, optional Plncde and Loccde, tied to its Bgr
 * through Docid and Doc.
 */
namespace TalviNix.Data.MSSQL.Models;

public class Cmt
{
    public int Docid { get; set; }

    public int Cmtid { get; set; }

    public string Cclcde { get; set; } = null!;

    public string Txt { get; set; } = null!;

    public int Stt { get; set; }

    public string? Plncde { get; set; }

    public string? Loccde { get; set; }

    public Bgr Doc { get; set; } = null!;
}
