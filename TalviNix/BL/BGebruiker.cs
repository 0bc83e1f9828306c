/*
 * Holds a user's name and description as a saved item, storing null strings as empty; _Verwijderd
 * reflects a mutation status of Verwijderd.
 */
using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>A user of the application (login name and description).</summary>
public class BGebruiker : BBewaarItem
{
    public BGebruiker(string naam, string omschrijving)
    {
        _Naam = naam ?? string.Empty;
        _Omschrijving = omschrijving ?? string.Empty;
    }

    public BGebruiker(int id, string naam, string omschrijving) : this(naam, omschrijving)
    {
        _Id = id;
    }

    /// <summary>
    /// Stays 0 when the object is built with the constructor without an id.
    /// </summary>
    public int _Id { get; set; }

    public string _Naam { get; set; }

    public string _Omschrijving { get; set; }

    public bool _Verwijderd => _MutatieStatus == BewaarItemMutatieStatus.Verwijderd;
}
