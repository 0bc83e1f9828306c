/*
 * Registers the concrete types in an assembly that can be assigned to T. The first two methods add
 * each such type under T itself, as a singleton or as a transient, with no duplicate check, so
 * resolving T gives the last type added and enumerating T gives all of them. The third method
 * instead registers each type as a singleton under one of its other interfaces.
 */
using System.Linq;
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;

namespace TalviNix.DependencyConfiguration
{
    public static class ServiceCollectionExtensions
    {
        public static IServiceCollection AddFromAssembly<T>(
            this IServiceCollection serviceCollection,

            Assembly assembly)
        {
            foreach (var type in assembly.GetTypes().Where(p => typeof(T).IsAssignableFrom(p) && !p.IsAbstract).ToArray())
            {
                if (!type.IsInterface)
                {
                    serviceCollection.AddSingleton(typeof(T), type);
                }
            }

            return serviceCollection;
        }

        public static IServiceCollection AddTransientFromAssembly<T>(
            this IServiceCollection serviceCollection,
            Assembly assembly)
        {
            foreach (var type in assembly.GetTypes().Where(p => typeof(T).IsAssignableFrom(p) && !p.IsAbstract).ToArray())
            {
                if (!type.IsInterface)
                {
                    serviceCollection.AddTransient(typeof(T), type);
                }
            }

            return serviceCollection;
        }

        public static IServiceCollection AddUniqueFromAssembly<T>(
           this IServiceCollection serviceCollection,
           Assembly assembly)
        {
            // The cast to TypeInfo gives access to ImplementedInterfaces; the runtime Type objects
            // that GetTypes returns are TypeInfo instances.
            var types = assembly.GetTypes().Where(p => typeof(T).IsAssignableFrom(p)).ToArray().Cast<TypeInfo>();

            foreach (var type in types)
            {
                if (!type.IsInterface && !type.IsAbstract)
                {
                    foreach (var interf in type.ImplementedInterfaces)
                    {
                        // Only the first interface that is not T and is not generic is used. For
                        // example, class C : T, IList<int>, IBar registers C under IBar. A class
                        // whose only other interfaces are generic is not registered at all.
                        if (interf != typeof(T) && !interf.IsGenericType)
                        {
                            serviceCollection.AddSingleton(interf, type);
                            break;
                        }
                    }
                }
            }

            return serviceCollection;
        }

    }
}
