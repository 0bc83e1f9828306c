/*
 * Join entity pairing one Functie with one Rol; both references stay null until loaded.
 */
namespace TalviNix.Data.MSSQL.Models;

public class Funrol
{
    public int Id { get; set; }

    public int Funid { get; set; }

    public int Rolid { get; set; }

    public Functie Fun { get; set; } = null!;

    public Rol Rol { get; set; } = null!;
}
