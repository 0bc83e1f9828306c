using Ixtavo.Core.Interfaces;

namespace Ixtavo.Core;

/// <summary>
/// Een gebruiker van het bedrijf zoals het accountportaal hem geeft, met zijn groepen.
/// </summary>
public class MijnIxtavoUser : IMijnIxtavoUser
{
    public string Id { get; set; } = string.Empty;

    public string UserName { get; set; } = string.Empty;

    public List<MijnIxtavoGroup> Groups { get; set; } = new();

    IList<IMijnIxtavoGroup> IMijnIxtavoUser.Groups => Groups.ToList<IMijnIxtavoGroup>();
}
