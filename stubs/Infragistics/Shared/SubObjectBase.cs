// Stand-in for Infragistics (Infragistics.Shared): written from the program's callers, not the vendor's code.
using System.Collections;
using System.ComponentModel;

namespace Infragistics.Shared;

/// <summary>Base of the small settings objects the controls hand out (appearances, tool props, panes).</summary>
public abstract class SubObjectBase
{
    /// <summary>Lets the owner redraw when a setting changes.</summary>
    public event EventHandler SubObjectPropChanged;

    [Browsable(false)]
    public object Tag { get; set; }

    /// <summary>Names of the sub-objects the designer applied resources to; kept as set.</summary>
    [Browsable(false)]
    public string ForceApplyResources { get; set; }

    protected void NotifyPropChange() => SubObjectPropChanged?.Invoke(this, EventArgs.Empty);
}

/// <summary>A sub-object that collections can find by key.</summary>
public abstract class KeyedSubObjectBase : SubObjectBase
{
    public virtual string Key { get; set; }
}

/// <summary>
/// List of items that can also be found by key (case-insensitive, as keys are looked up by callers
/// in several spellings of case). Used by every keyed collection of the stand-in.
/// </summary>
public class KeyedList<T> : IList<T>, IList where T : class
{
    private readonly List<T> m_Items = new();
    private readonly Func<T, string> m_KeyOf;

    public KeyedList(Func<T, string> keyOf) => m_KeyOf = keyOf;

    /// <summary>Raised after the list changed (add, insert, remove, clear).</summary>
    public event EventHandler Changed;

    public int Count => m_Items.Count;
    public bool IsReadOnly => false;

    public T this[int index]
    {
        get => m_Items[index];
        set { Detach(m_Items[index]); m_Items[index] = value; Attach(value); OnChanged(); }
    }

    public T this[string key]
    {
        get
        {
            var index = IndexOf(key);
            if (index < 0) throw new KeyNotFoundException("Key not found: " + key);
            return m_Items[index];
        }
    }

    public int IndexOf(string key)
    {
        for (var i = 0; i < m_Items.Count; i++)
            if (string.Equals(m_KeyOf(m_Items[i]), key, StringComparison.OrdinalIgnoreCase)) return i;
        return -1;
    }

    public bool Exists(string key) => IndexOf(key) >= 0;
    public int IndexOf(T item) => m_Items.IndexOf(item);
    public bool Contains(T item) => m_Items.Contains(item);
    public bool Contains(string key) => Exists(key);

    public virtual T Add(T item)
    {
        m_Items.Add(item);
        Attach(item);
        OnChanged();
        return item;
    }

    void ICollection<T>.Add(T item) => Add(item);

    public void AddRange(IEnumerable<T> items)
    {
        foreach (var item in items) Add(item);
    }

    public void Insert(int index, T item)
    {
        m_Items.Insert(index, item);
        Attach(item);
        OnChanged();
    }

    public bool Remove(T item)
    {
        if (!m_Items.Remove(item)) return false;
        Detach(item);
        OnChanged();
        return true;
    }

    public void Remove(string key)
    {
        var index = IndexOf(key);
        if (index >= 0) RemoveAt(index);
    }

    public void RemoveAt(int index)
    {
        var item = m_Items[index];
        m_Items.RemoveAt(index);
        Detach(item);
        OnChanged();
    }

    public void Clear()
    {
        var old = m_Items.ToArray();
        m_Items.Clear();
        foreach (var item in old) Detach(item);
        OnChanged();
    }

    public T[] All => m_Items.ToArray();
    public void CopyTo(T[] array, int arrayIndex) => m_Items.CopyTo(array, arrayIndex);
    public IEnumerator<T> GetEnumerator() => m_Items.GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => m_Items.GetEnumerator();

    /// <summary>Called when an item joins the list (owners hook themselves up here).</summary>
    protected virtual void Attach(T item) { }
    /// <summary>Called when an item leaves the list.</summary>
    protected virtual void Detach(T item) { }
    protected virtual void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

    // IList, so WinForms designers and data binding can read the list.
    object IList.this[int index] { get => m_Items[index]; set => this[index] = (T)value; }
    bool IList.IsFixedSize => false;
    bool ICollection.IsSynchronized => false;
    object ICollection.SyncRoot => m_Items;
    int IList.Add(object value) { Add((T)value); return Count - 1; }
    bool IList.Contains(object value) => value is T t && Contains(t);
    int IList.IndexOf(object value) => value is T t ? IndexOf(t) : -1;
    void IList.Insert(int index, object value) => Insert(index, (T)value);
    void IList.Remove(object value) { if (value is T t) Remove(t); }
    void ICollection.CopyTo(Array array, int index) => ((ICollection)m_Items).CopyTo(array, index);
}
