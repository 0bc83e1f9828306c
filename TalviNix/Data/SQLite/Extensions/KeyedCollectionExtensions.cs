/*
 * Extension helpers for KeyedCollection: listing keys that the collection holds but another
 * sequence lacks, running an action on each item, and a key lookup that reports absence instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace TalviNix.Data.SQLite.Extensions;

internal static class KeyedCollectionExtensions
{
    public static List<TKey> FindMissingKeys<TBl, TEf, TKey>(this KeyedCollection<TKey, TEf> efList, IEnumerable<TBl> blList, Func<TBl, TKey> blKeySelector, Func<TEf, TKey> efKeySelector)
    {
        var blKeys = blList.Select(blKeySelector);
        // Except yields distinct keys, so a key repeated in the collection shows up once; the
        // result follows the collection's order.
        return efList.Select(efKeySelector).Except(blKeys).ToList();
    }

    public static void ForEach<TKey, TEf>(this KeyedCollection<TKey, TEf> collection, Action<TEf> action)
    {
        foreach (var item in collection)
        {
            action(item);
        }
    }

    public static bool TryGetValue<TKey, TEf>(this KeyedCollection<TKey, TEf> collection, TKey key, [MaybeNullWhen(false)] out TEf item)
    {
        // Contains is checked first because the indexer throws KeyNotFoundException for an absent
        // key.
        if (collection.Contains(key))
        {
            item = collection[key];
            return true;
        }

        item = default;
        return false;
    }
}
