/*
 * Brings a user-group list in line with the current users and groups. It adds new users, drops
 * departed ones, clears links to groups without group settings, and refreshes user names. The list
 * is changed in place and then returned.
 */
using System.Collections.Generic;
using System.Linq;

using Ixtavo.Core.Interfaces;

namespace Ixtavo.Configuratiebeheer;

internal static class UserGroupListExtensions
{
    public static IList<UserGroup> UpdateUser(this IList<UserGroup> userGroupList, IList<IMijnIxtavoUser> mijnIxtavoUsers, IList<ConfigurationGroup> groups)
    {
        mijnIxtavoUsers.Where(iu => userGroupList.All(ug => ug.UserId != iu.Id)).ToList().ForEach(iu => userGroupList.Add(new UserGroup(iu)));

        userGroupList.Where(ug => mijnIxtavoUsers.All(iu => ug.UserId != iu.Id)).ToList().ForEach(ug => userGroupList.Remove(ug));

        userGroupList.ToList().ForEach(ug =>
        {
            // The link is cleared if the group is missing or has no group settings. For example, a
            // user in group 5, where group 5 has HasGroupSettings false, ends with GroupId null.
            if (groups.All(g => g.Id != ug.GroupId || !g.HasGroupSettings))
            {
                ug.GroupId = null;
            }
        });

        // A user with no match gets an empty name. This cannot happen after the pruning step
        // above.
        userGroupList.ToList().ForEach(ug => ug.UserName = mijnIxtavoUsers.FirstOrDefault(iu => iu.Id == ug.UserId)?.UserName ?? string.Empty);

        return userGroupList;
    }
}
