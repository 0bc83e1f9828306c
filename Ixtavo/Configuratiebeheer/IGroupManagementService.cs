/*
 * Exposes configuration groups, user-group entries and the groups a given user may pick, plus a
 * call that persists edits.
 */
using TalviNix.BL.Brink.Beveiliging;
using System.Collections.Generic;

namespace Ixtavo.Configuratiebeheer;

public interface IGroupManagementService
{
  IList<ConfigurationGroup> Groups { get; }

  IList<UserGroup> Users { get; }

  IList<ConfigurationGroup> GetGroupsForUser(UserGroup userGroup);

  void SaveChanges();
}
