/*
 * Wraps a group from the client with a flag for whether it has group settings and a second flag
 * for whether a settings secret already exists. The service compares the two flags later to see
 * which groups were switched on or off. Create sets the backing field directly, so a freshly
 * loaded group does not start out marked as changed.
 */
using System.Collections.Generic;
using System.Linq;

namespace Ixtavo.Configuratiebeheer
{
    using System;
    using Core.Interfaces;

    public class ConfigurationGroup
    {
        private bool _hasGroupSettings;

        public string Id { get; }
        public string Name { get; }
        public IEnumerable<IMijnIxtavoUser> Users { get; }
        /// <summary>
        /// Counts by enumerating Users again on each read.
        /// </summary>
        public int UserCount => Users.Count();

        public bool HasConfigurationFile { get; internal set; }

        public bool HasGroupSettings
        {
            get => _hasGroupSettings;
            set
            {
                // Any assignment through this setter marks the group changed, even when the value
                // stays the same.
                _hasGroupSettings = value;
                IsChanged = true;
            }
        }

        public bool IsChanged { get; set; }

        private ConfigurationGroup(IMijnIxtavoGroup mijnIxtavoGroup)
        {
            Id = mijnIxtavoGroup.Id;
            Name = mijnIxtavoGroup.Name;
            Users = mijnIxtavoGroup.Users;
        }
        public static ConfigurationGroup Create(IMijnIxtavoGroup mijnIxtavoGroup, bool hasGroupSettings)
        {
            return new ConfigurationGroup(mijnIxtavoGroup)
            {
                _hasGroupSettings = hasGroupSettings,
                HasConfigurationFile = hasGroupSettings
            };
        }
    }
}
