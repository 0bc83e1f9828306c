using Ixtavo.Core.Interfaces;

namespace Ixtavo.Core;

/// <summary>
/// Een groep van het bedrijf zoals het accountportaal hem geeft, met zijn gebruikers.
/// </summary>
public class MijnIxtavoGroup : IMijnIxtavoGroup
{
    public string Id { get; set; } = string.Empty;

    public string Name { get; set; } = string.Empty;

    public List<MijnIxtavoUser> Users { get; set; } = new();

    IEnumerable<IMijnIxtavoUser> IMijnIxtavoGroup.Users => Users;
}
