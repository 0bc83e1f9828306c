/*
 * Base for a settings section whose derived properties call Value, ValueRef, Collection,
 * CollectionRef or Section; CallerMemberName turns the property's name into the child name. Item
 * creates the accessor for ChildPath(name) on first use and caches it in _items. Later reads
 * therefore return the same object, bound to the same store, scope and path.
 */
using System.Runtime.CompilerServices;
using LanraVan.Interfaces;

namespace LanraVan;

/// <summary>
/// A section of settings. Its properties return the settings and subsections below its path; each
/// is made once and kept.
/// </summary>
public abstract class ConfigurationBase : ConfigurationItem, IConfigurationBase
{
    private readonly Dictionary<string, object> _items = new(StringComparer.Ordinal);

    protected ConfigurationBase(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    public bool IsChanged
    {
        get => Store.IsChanged(Scope, Path);
        // Setting true is ignored. Only false has an effect: it clears the changed mark in the
        // store for this scope and path.
        set
        {
            if (!value)
            {
                Store.ResetChanged(Scope, Path);
            }
        }
    }

    protected IConfigurationValue<T> Value<T>([CallerMemberName] string name = "") where T : struct =>
        Item(name, path => new ConfigurationValue<T>(Store, Scope, path));

    protected IConfigurationValueRef<T> ValueRef<T>([CallerMemberName] string name = "") where T : class =>
        Item(name, path => new ConfigurationValueRef<T>(Store, Scope, path));

    protected IConfigurationCollection<IConfigurationValue<T>> Collection<T>([CallerMemberName] string name = "") where T : struct =>
        Item(name, path => new ConfigurationCollection<IConfigurationValue<T>>(Store, Scope, path, entry => new ConfigurationValue<T>(Store, Scope, entry)));

    protected IConfigurationCollection<IConfigurationValueRef<T>> CollectionRef<T>([CallerMemberName] string name = "") where T : class =>
        Item(name, path => new ConfigurationCollection<IConfigurationValueRef<T>>(Store, Scope, path, entry => new ConfigurationValueRef<T>(Store, Scope, entry)));

    /// <summary>
    /// Activator.CreateInstance finds only public constructors, so a section type needs a public
    /// constructor taking (ConfigurationStore, string, string).
    /// </summary>
    protected TSection Section<TSection>([CallerMemberName] string name = "") where TSection : ConfigurationBase =>
        Item(name, path => (TSection)Activator.CreateInstance(typeof(TSection), Store, Scope, path));

    private TItem Item<TItem>(string name, Func<string, TItem> create) where TItem : class
    {
        if (!_items.TryGetValue(name, out var item))
        {
            item = create(ChildPath(name));
            _items[name] = item;
        }

        // The cache is keyed by name only, so asking for two different kinds of item under one
        // name fails this cast.
        return (TItem)item;
    }
}
