/*
 * Describes one function of an application. A function can belong to a FunctieGroep and is linked
 * to roles through FunctieRol rows.
 */
namespace TalviNix.Data.SQLite.Models;

public class Functie
{
    public Functie()
    {
        // Starts FunctieRollen as an empty HashSet, so roles can be added to a new function
        // without a null check.
        FunctieRollen = new HashSet<FunctieRol>();
    }

    public int FunctieId { get; set; }

    public int ApplicationId { get; set; }

    public string Code { get; set; } = null!;

    public int? FunctieGroepId { get; set; }

    public string Omschrijving { get; set; } = null!;

    public string? Model { get; set; }

    public FunctieGroep? FunctieGroep { get; set; }

    public ICollection<FunctieRol> FunctieRollen { get; set; }
}
