/*
 * Adds this assembly's configuration modules, the group management service and the scope manager
 * to a service collection. It returns the same collection for chaining.
 */
namespace Ixtavo.Configuratiebeheer
{
    using Microsoft.Extensions.DependencyInjection;
    using System.Reflection;
    using TalviNix.DependencyConfiguration;
    using LazyProxy.ServiceProvider;
    using LanraVan.UI.WinForms.Interfaces;
    using UI.Modules;

    public static class ServiceCollectionExtensions
    {
        public static IServiceCollection RegisterConfiguratiebeheerDependencies(this IServiceCollection serviceCollection)
        {
            // Passes the executing assembly, so only types from this assembly are considered.
            serviceCollection.AddTransientFromAssembly<IConfiguratieModule>(Assembly.GetExecutingAssembly());
            // The singleton lifetime means one cache of groups and users per provider.
            serviceCollection.AddLazySingleton<IGroupManagementService, GroupManagementService>();
            // ScopeManager is registered as scoped, while the service it reads from is a
            // singleton.
            serviceCollection.AddLazyScoped<IScopeManager,ScopeManager>();
            
            return serviceCollection;
        }
    }
}
