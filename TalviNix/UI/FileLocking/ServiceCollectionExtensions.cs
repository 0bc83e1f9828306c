using Ixtavo.FileLocking;
using Ixtavo.FileLocking.Interfaces;
using Microsoft.Extensions.DependencyInjection;

namespace TalviNix.UI.FileLocking;

public static class ServiceCollectionExtensions
{
    /// <summary>
    /// The lock providers: budgets are locked with lock files beside them.
    /// </summary>
    public static IServiceCollection RegisterFileLockingDependencies(this IServiceCollection serviceCollection)
    {
        serviceCollection.AddSingleton<IFileLockWindowsStorageProvider, WindowsStorageProvider>();
        serviceCollection.AddSingleton<IDelegatingLockProvider, DelegatingLockProvider>();

        return serviceCollection;
    }
}
