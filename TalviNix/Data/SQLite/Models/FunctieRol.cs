/*
 * Links one Functie to one Rol by their ids; both navigations start as null despite the null!
 * initializers.
 */
namespace TalviNix.Data.SQLite.Models;

public class FunctieRol
{
    public int FunctieRolId { get; set; }

    public int FunctieId { get; set; }

    public int RolId { get; set; }

    public Functie Functie { get; set; } = null!;

    public Rol Rol { get; set; } = null!;
}
