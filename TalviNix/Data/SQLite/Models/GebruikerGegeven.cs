/*
 * A BegrotingGegeven subtype that adds no members of its own.
 */
namespace TalviNix.Data.SQLite.Models;

public class GebruikerGegeven : BegrotingGegeven
{
    public GebruikerGegeven() : base() { }
}
