/*
 * Groups functions of an application under a code; the constructor starts Functies as an empty
 * HashSet.
 */
namespace TalviNix.Data.SQLite.Models;

public class FunctieGroep
{
    public FunctieGroep()
    {
        Functies = new HashSet<Functie>();
    }

    public int FunctieGroepId { get; set; }

    public int ApplicationId { get; set; }

    public string Code { get; set; } = null!;

    public string Omschrijving { get; set; } = null!;

    public ICollection<Functie> Functies { get; set; }
}
