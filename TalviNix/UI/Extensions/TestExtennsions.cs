/*
 * Reports which configuration properties of an object have been changed, by reflecting over its
 * public instance properties.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LanraVan.Interfaces;

namespace TalviNix.UI.Extensions
{
    public static class TestExtennsions
    {
        public static IEnumerable<string> WhatIsChanged(this IConfigurationBase configurationBase)
        {
            var changes = new List<string>();

            // Only properties whose declared type is assignable to IConfigurationItem are
            // inspected. Other properties are never reported, even if they changed.
            configurationBase.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty)
                .Where(pi => pi.PropertyType.IsAssignableTo(typeof(IConfigurationItem)))
                .ToList()
                .ForEach(pi =>
                {
                    var configurationItem = pi.GetValue(configurationBase);
                    // A null value, or an item that is neither a value nor a collection, matches
                    // no case and is silently skipped. The returned names follow the order
                    // reflection yields the properties.
                    switch (configurationItem)
                    {
                        case IConfigurationValueBase valueItem when valueItem.IsChanged:
                            changes.Add(pi.Name);
                            break;
                        case IConfigurationCollectionBase collectionItem when collectionItem.IsChanged:
                            changes.Add(pi.Name);
                            break;
                    }
                });

            return changes;
        }
    }
}
