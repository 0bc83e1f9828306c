/*
 * Reports whether a scope is active from the settings flag of the group with the same name.
 */
namespace Ixtavo.Configuratiebeheer
{
    using System.Linq;
    using DependencyConfiguration = TalviNix.DependencyConfiguration;
    using LanraVan.UI.WinForms.Interfaces;

    public class ScopeManager : IScopeManager
    {
        private readonly IGroupManagementService _groupManagementService = DependencyConfiguration.IoC.Resolve<IGroupManagementService>();
        /// <summary>
        /// Matches on exact group name and throws when no group has that name.
        /// </summary>
        public bool IsActive(string scope) => _groupManagementService.Groups.First(g => g.Name == scope).HasGroupSettings;
    }
}
