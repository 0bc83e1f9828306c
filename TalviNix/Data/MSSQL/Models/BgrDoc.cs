/*
 * Holds a named byte array Inhoud linked to its Bgr through Doc.
 */
namespace TalviNix.Data.MSSQL.Models;

public class BgrDoc
{
    public int Docid { get; set; }

    public string Naam { get; set; } = null!;

    public byte[] Inhoud { get; set; } = null!;

    public Bgr Doc { get; set; } = null!;
}
