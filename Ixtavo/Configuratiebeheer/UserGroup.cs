/*
 * One user's chosen group, stored as JSON in the user group list. A null GroupId stands for the
 * default entry, and GroupDisplayId shows the customer name in that case.
 */
using System.Text.Json.Serialization;
using Brink = TalviNix.BL.Brink;
using DependencyConfiguration = TalviNix.DependencyConfiguration;
using Beveiliging  = TalviNix.BL.Brink.Beveiliging;

namespace Ixtavo.Configuratiebeheer
{
    using Core.Interfaces;

    public class UserGroup
    {
        /// <summary>
        /// Resolved for every instance, including each element created during JSON deserialization.
        /// </summary>
        private readonly Beveiliging.IBrinkSwbBeheer _brinkSwbBeheer = DependencyConfiguration.IoC.Resolve<Beveiliging.IBrinkSwbBeheer>();

        public UserGroup()
        {
        }

        /// <summary>
        /// Starts GroupCount at the user's total number of groups. GetGroupsForUser later replaces
        /// it with the number of settings-enabled groups.
        /// </summary>
        public UserGroup(IMijnIxtavoUser mijnIxtavoUser)
        {
            UserId = mijnIxtavoUser.Id;
            GroupCount = mijnIxtavoUser.Groups.Count;
        }
        public string UserId { get; set; } = string.Empty;
        public string UserName { get; set; } = string.Empty;
        public string GroupId { get; set; }
        public int GroupCount { get; set; }

        /// <summary>
        /// Kept out of the JSON so only GroupId is persisted.
        /// </summary>
        [JsonIgnore]
        public string GroupDisplayId
        {
            get => GroupId ?? _brinkSwbBeheer.KlantNaam;
            set
            {
                // Choosing the default name stores null, so that name is never saved as a group
                // id.
                if (value == _brinkSwbBeheer.KlantNaam)
                {
                    GroupId = null;
                    return;
                }

                GroupId = value;
            }
        }

        public override string ToString()
        {
            return $"{UserName}: {GroupId}";
        }
    }
}
