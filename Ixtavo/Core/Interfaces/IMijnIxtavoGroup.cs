namespace Ixtavo.Core.Interfaces;

/// <summary>
/// A user group of the customer's account.
/// </summary>
public interface IMijnIxtavoGroup
{
    string Id { get; }

    string Name { get; }

    IEnumerable<IMijnIxtavoUser> Users { get; }
}
