/*
 * Holds one code with its Soort, Categorie and Omschrijving as required text.
 */
namespace TalviNix.Data.SQLite.Models;

public class Codes
{
    public int CodeId { get; set; }
    public string Code { get; set; } = null!;
    public string Soort { get; set; } = null!;
    public string Categorie { get; set; } = null!;
    public string Omschrijving { get; set; } = null!;
}
