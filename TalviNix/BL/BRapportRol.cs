/*
 * Holds the link between a report id and a role id under a display name, as an item that can be
 * saved; the name is never null.
 */
using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>A report a role may use.</summary>
public class BRapportRol : BBewaarItem
{
    public BRapportRol(int id, int rapportId, int rolId, string naam)
    {
        _Id = id;
        _RapportId = rapportId;
        _RolId = rolId;
        _Naam = naam ?? string.Empty;
    }

    public int _Id { get; set; }

    public int _RapportId { get; }

    public int _RolId { get; set; }

    public string _Naam { get; }
}
