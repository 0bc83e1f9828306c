/*
 * Stores a named binary document of a budget; Naam is its key in BegrotingDocumentCollection.
 */
namespace TalviNix.Data.SQLite.Models;

public class BegrotingDocument
{
    public int Id { get; set; }
    public int BegrotingId { get; set; }
    public string Naam { get; set; } = null!;
    public byte[] Content { get; set; } = null!;
}
