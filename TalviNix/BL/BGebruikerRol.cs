/*
 * Links a user to a role by id and carries a name and description, storing null strings as empty.
 */
using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>A user who has a role.</summary>
public class BGebruikerRol : BBewaarItem
{
    public BGebruikerRol(int gebruikerId, int rolId, string naam, string omschrijving)
    {
        _GebruikerId = gebruikerId;
        _RolId = rolId;
        _Naam = naam ?? string.Empty;
        _Omschrijving = omschrijving ?? string.Empty;
    }

    public BGebruikerRol(int id, int gebruikerId, int rolId, string naam, string omschrijving)
        : this(gebruikerId, rolId, naam, omschrijving)
    {
        _Id = id;
        // Unlike the constructor without an id, this one ends with MutatieVerwerkt, after all
        // fields are set.
        MutatieVerwerkt();
    }

    public int _Id { get; set; }

    public bool _Verwijderd => _MutatieStatus == BewaarItemMutatieStatus.Verwijderd;

    public int _GebruikerId { get; }

    public int _RolId { get; set; }

    public string _Naam { get; }

    public string _Omschrijving { get; }
}
