namespace Ixtavo.Core.Interfaces;

/// <summary>
/// The account service: the users and groups of the customer.
/// </summary>
public interface IMijnIxtavoClient
{
    IEnumerable<IMijnIxtavoUser> GetAllIxtavoUsers();

    IEnumerable<IMijnIxtavoGroup> GetAllGroups();
}
