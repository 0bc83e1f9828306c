using System;
using System.Collections.Generic;

namespace TalviNix.Data.SQLite.Extensions;

internal static class EnumerableExtensions
{
    /// <summary>
    /// Runs the action on each item; the conversions pass keys to remove from a keyed collection.
    /// </summary>
    public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
    {
        foreach (var item in items)
        {
            action(item);
        }
    }
}
