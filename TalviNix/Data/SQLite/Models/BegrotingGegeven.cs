/*
 * Holds one named data value of a budget as nullable text, typed by EGgvTpe. Categorie and Naam
 * together form its key in BegrotingGegevenCollection, and GebruikerGegeven derives from it.
 */
using TalviNix.BL;

namespace TalviNix.Data.SQLite.Models;

public class BegrotingGegeven
{
    public int Id { get; set; }

    public int BegrotingId { get; set; }

    public string Categorie { get; set; }

    public string Naam { get; set; } = null!;

    public EGgvTpe Type { get; set; }

    public string? Omschrijving { get; set; }

    public string? Waarde { get; set; }

    public int? Regelnummer { get; set; }

    public int MeetstaatKoppelingId { get; set; }

    public int Discriminator { get; set; }

    public Begroting Begroting { get; set; }
}
