/*
 * Loads a navigation property on demand without proxies. The loader is invoked only while the
 * backing field is null, and it must fill that field for the return value to be set.
 */
using System;
using System.Runtime.CompilerServices;

namespace TalviNix.Data.SQLite;

/// <summary>
/// Zie https://learn.microsoft.com/en-us/ef/core/querying/related-data/lazy#lazy-loading-without-proxies
/// </summary>
internal static class LazyLoadingExtensions
{
    public static TRelated? Load<TRelated>(this Action<object, string>? loader, object entity, ref TRelated? navigationField, [CallerMemberName] string? navigationName = null)
        where TRelated : class
    {
        if (navigationField == null && loader is not null)
        {
            // CallerMemberName supplies the calling property's name as the navigation name.
            loader.Invoke(entity, navigationName!);
        }

        return navigationField;
    }
}
