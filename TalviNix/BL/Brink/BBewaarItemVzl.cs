using System.Collections;

namespace TalviNix.BL.Brink;

/// <summary>
/// A collection of stored items. The first <see cref="_Aantal"/> entries are the current items;
/// removed items that are already stored move behind them (up to <see cref="_TotaalAantal"/>)
/// until the removal is written.
/// </summary>
public class BBewaarItemVzl<T> : IEnumerable<T> where T : IBewaarItem
{
    private readonly List<T> m_Items = new();
    private readonly List<T> m_Verwijderd = new();

    public int _Aantal => m_Items.Count;

    public int _TotaalAantal => m_Items.Count + m_Verwijderd.Count;

    public T this[int index] => index < m_Items.Count ? m_Items[index] : m_Verwijderd[index - m_Items.Count];

    public void Toevoegen(T item)
    {
        m_Items.Add(item);
    }

    /// <summary>
    /// Removes the item at the index: a new item disappears, a stored one is kept as removed.
    /// </summary>
    public void Verwijderen(int index)
    {
        T item = m_Items[index];
        m_Items.RemoveAt(index);
        if (item._MutatieStatus != BewaarItemMutatieStatus.Nieuw)
        {
            item.ZetMutatieStatus(BewaarItemMutatieStatus.Verwijderd);
            m_Verwijderd.Add(item);
        }
    }

    public bool Verwijderen(T item)
    {
        int index = m_Items.IndexOf(item);
        if (index < 0)
        {
            return false;
        }

        Verwijderen(index);
        return true;
    }

    public void Leegmaken()
    {
        m_Items.Clear();
        m_Verwijderd.Clear();
    }

    /// <summary>
    /// After a write: removed items are gone and the others equal what is stored.
    /// </summary>
    public void MutatiesVerwerkt()
    {
        m_Verwijderd.Clear();
        m_Items.ForEach(i => i.MutatieVerwerkt());
    }

    public IEnumerator<T> GetEnumerator() => m_Items.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
