namespace Ixtavo.Core.Interfaces;

/// <summary>
/// A user of the customer's account, with the groups they are in.
/// </summary>
public interface IMijnIxtavoUser
{
    string Id { get; }

    string UserName { get; }

    IList<IMijnIxtavoGroup> Groups { get; }
}
