/*
 * Keeps the in-memory state of groups and per-user group choices and stores it in the secret
 * store. Groups come from the client and are cached on first read. Each group's settings flag is
 * true when its settings secret is non-empty. The user list is read once from a JSON secret and
 * pruned against the client's current users. It is then merged with fresh client data on every
 * read of Users. SaveChanges writes the group settings secrets first and the user list second.
 */
namespace Ixtavo.Configuratiebeheer
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.Json;
    using DependencyConfiguration = TalviNix.DependencyConfiguration;
    using TalviNix.Configuratie.Interfaces;
    using Core.Interfaces;

    internal class GroupManagementService : IGroupManagementService
    {
        private readonly IMijnIxtavoClient _mijnIxtavoClient = DependencyConfiguration.IoC.Resolve<IMijnIxtavoClient>();
        private readonly ISecretService _secretService = DependencyConfiguration.IoC.Resolve<ISecretService>();
        private readonly ISecretKeyProvider _secretKeyProvider = DependencyConfiguration.IoC.Resolve<ISecretKeyProvider>();

        private IList<ConfigurationGroup> _groups;
        private IList<UserGroup> _users;
        /// <summary>
        /// Built on first access and then reused, so every caller shares the same
        /// ConfigurationGroup instances and sees their edits.
        /// </summary>
        public IList<ConfigurationGroup> Groups => _groups ?? (_groups = GetAllGroups());

        public IList<UserGroup> Users
        {
            get
            {
                if (_users == null)
                {
                    _users = GetUsers();
                }
                // Only the stored list is cached. The client is queried again on every read, and
                // each read returns a new list sorted by group count, then user name.
                var allIxtavoUsers = _mijnIxtavoClient.GetAllIxtavoUsers().ToList();
                var result = _users.UpdateUser(allIxtavoUsers, Groups).OrderBy(x=> x.GroupCount).ThenBy(x => x.UserName).ToList();
                return result;
            }
        }

        private IList<ConfigurationGroup> GetAllGroups() =>
            _groups ?? (_groups = _mijnIxtavoClient.GetAllGroups()
                .Select(g => ConfigurationGroup.Create(g, HasGroupSettings(g)))
                .OrderBy(g => g.Name).ToList());

        /// <summary>
        /// A group counts as configured when its settings secret has at least one character, which
        /// is why SaveGroups writes "{}" rather than an empty string.
        /// </summary>
        private bool HasGroupSettings(IMijnIxtavoGroup mijnIxtavoGroup) =>
            _secretService.GetSecret(_secretKeyProvider.GetGroupSettingsKey(mijnIxtavoGroup.Name)).Length > 0;

        public IList<ConfigurationGroup> GetGroupsForUser(UserGroup userGroup)
        {
            // Looks up the user by id, which throws if the client does not know that id. It keeps
            // only the user's groups that are known and have settings, and maps them to the cached
            // instances sorted by name. For example, a user in A, B and C where only B has
            // settings gets [B].
            var result = _mijnIxtavoClient
                .GetAllIxtavoUsers()
                .ToList()
                .First(iu => iu.Id == userGroup.UserId)
                .Groups
                .Where(ig => Groups.Any(g => ig.Id == g.Id && g.HasGroupSettings))
                .Select(ig => Groups.First(g => ig.Id == g.Id))
                .OrderBy(g => g.Name).ToList();
            // This is a side effect on the caller's object: its GroupCount becomes the number of
            // settings-enabled groups returned.
            userGroup.GroupCount = result.Count;
            return result;
        }

        private List<UserGroup> GetUsers()
        {
            var allIxtavoUsers = _mijnIxtavoClient.GetAllIxtavoUsers().ToList();
            var userGroupList = GetUserGroupList();
            RemoveUnauthorizedGroupsFromUserGroup(userGroupList, allIxtavoUsers);
            // The result is ordered by group count, highest first.
            return userGroupList.Where(ug=> allIxtavoUsers.Any(iu => iu.Id == ug.UserId))
                .OrderByDescending(u => u.GroupCount)
                .ToList();
        }

        private void RemoveUnauthorizedGroupsFromUserGroup(ICollection<UserGroup> userGroupList, ICollection<IMijnIxtavoUser> allIxtavoUsers)
        {
            // The loop walks a copy because it removes items from userGroupList, and removing
            // while enumerating the collection itself would throw.
            var userGroups = userGroupList.ToArray();
            for (var i = 0; i < userGroups.Length; i++)
            {
                var userGroup = userGroups[i];
                var mijnUser = allIxtavoUsers.FirstOrDefault(iu => userGroup.UserId == iu.Id);
                if (mijnUser == null)
                {
                    // The stored entry belongs to a user the client no longer returns.
                    userGroupList.Remove(userGroup);
                }
                else if (!string.IsNullOrEmpty(userGroup.GroupId) && mijnUser.Groups.All(g=> g.Id != userGroup.GroupId))
                {
                    // A null GroupId means no specific group; UserGroup then displays the default
                    // name instead.
                    userGroup.GroupId = null;
                }
            }
        }

        private List<UserGroup> GetUserGroupList()
        {
            var stringUserList = _secretService.GetSecret(_secretKeyProvider.UserGroupListKey);
            // A missing or empty secret yields an empty list, and a JSON "null" deserializes to
            // null, which the next line replaces.
            var result = string.IsNullOrEmpty(stringUserList)
                ? new List<UserGroup>()
                : JsonSerializer.Deserialize<List<UserGroup>>(stringUserList);               
            return result ?? new List<UserGroup>();
        }

        public void SaveChanges()
        {
            SaveGroups();
            SaveUsers();
        }

        private void SaveUsers()
        {
            var json = JsonSerializer.Serialize(Users);
            _secretService.SaveSecret(_secretKeyProvider.UserGroupListKey, json);
        }

        private void SaveGroups()
        {
            // Only groups whose HasGroupSettings was assigned are checked. A group whose flag
            // already matches its file state is left alone.
            foreach (var group in Groups.Where(g => g.IsChanged))
            {
                if (group.HasGroupSettings && !group.HasConfigurationFile)
                {
                    // Writes an empty JSON object so the secret is non-empty and HasGroupSettings
                    // reads true on the next load.
                    _secretService.SaveSecret(_secretKeyProvider.GetGroupSettingsKey(group.Name), "{}");
                    group.HasConfigurationFile = true;
                }
                else if (!group.HasGroupSettings && group.HasConfigurationFile)
                {
                    // Turning settings off removes the group's secret rather than clearing its
                    // contents.
                    _secretService.DeleteSecret(_secretKeyProvider.GetGroupSettingsKey(group.Name));
                    group.HasConfigurationFile = false;
                }
            }
        }
    }
}
