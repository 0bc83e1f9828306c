namespace TalviNix.BL.Brink;

/// <summary>
/// Where a stored item stands relative to the database: as read, added, changed or removed.
/// </summary>
public enum BewaarItemMutatieStatus
{
    Origineel,
    Nieuw,
    Gewijzigd,
    Verwijderd
}
