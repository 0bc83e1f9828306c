using System;
using System.Collections.Generic;

namespace TalviNix.BL.Brink;

/// <summary>
/// A selection of row indices, kept as sorted, non-overlapping ranges [van, tot) (tot not
/// included). GeefVolgendeRange walks the ranges from the first; Reset starts the walk again.
/// </summary>
public class BSelectie
{
    private readonly List<(int Van, int Tot)> m_Ranges = new();
    private int m_Positie = -1;

    public BSelectie()
    {
    }

    /// <summary>The rows van up to (not including) tot.</summary>
    public BSelectie(int van, int tot)
    {
        Toevoegen(van, tot);
    }

    public BSelectie(BSelectie bron)
    {
        m_Ranges.AddRange(bron.m_Ranges);
    }

    /// <summary>The rows listed (e.g. the rows a filter keeps).</summary>
    public BSelectie(IEnumerable<int> indexen)
    {
        foreach (int index in indexen) Toevoegen(index);
    }

    /// <summary>Adds one row.</summary>
    public void Toevoegen(int index) => Toevoegen(index, index + 1);

    /// <summary>Adds the rows van up to (not including) tot; touching and overlapping ranges are joined.</summary>
    public void Toevoegen(int van, int tot)
    {
        if (tot < van) (van, tot) = (tot, van);
        if (tot == van) return;
        var nieuw = new List<(int Van, int Tot)>();
        bool geplaatst = false;
        foreach (var r in m_Ranges)
        {
            if (r.Tot < van)
            {
                nieuw.Add(r);
            }
            else if (r.Van > tot)
            {
                if (!geplaatst)
                {
                    nieuw.Add((van, tot));
                    geplaatst = true;
                }
                nieuw.Add(r);
            }
            else
            {
                van = System.Math.Min(van, r.Van);
                tot = System.Math.Max(tot, r.Tot);
            }
        }
        if (!geplaatst) nieuw.Add((van, tot));
        m_Ranges.Clear();
        m_Ranges.AddRange(nieuw);
        Reset();
    }

    /// <summary>Removes one row from the selection (a range may split in two).</summary>
    public void Verwijder(int index)
    {
        for (int i = 0; i < m_Ranges.Count; i++)
        {
            var r = m_Ranges[i];
            if (index < r.Van || index >= r.Tot) continue;
            m_Ranges.RemoveAt(i);
            if (index + 1 < r.Tot) m_Ranges.Insert(i, (index + 1, r.Tot));
            if (r.Van < index) m_Ranges.Insert(i, (r.Van, index));
            break;
        }
        Reset();
    }

    public bool Bevat(int index)
    {
        foreach (var r in m_Ranges)
            if (index >= r.Van && index < r.Tot) return true;
        return false;
    }

    /// <summary>Number of selected rows.</summary>
    public int GeefAantal()
    {
        int n = 0;
        foreach (var r in m_Ranges) n += r.Tot - r.Van;
        return n;
    }

    public bool IsLeeg() => m_Ranges.Count == 0;

    /// <summary>Starts the walk over the ranges again.</summary>
    public void Reset() => m_Positie = -1;

    /// <summary>The next range of the walk; false when there is none left.</summary>
    public bool GeefVolgendeRange(out int van, out int tot)
    {
        if (m_Positie + 1 < m_Ranges.Count)
        {
            m_Positie++;
            (van, tot) = m_Ranges[m_Positie];
            return true;
        }
        m_Positie = m_Ranges.Count;
        van = tot = -1;
        return false;
    }

    /// <summary>The previous range of the walk (walking back from the end after the last range).</summary>
    public bool GeefVorigeRange(out int van, out int tot)
    {
        if (m_Positie < 0 || m_Positie > m_Ranges.Count) m_Positie = m_Ranges.Count;
        if (m_Positie - 1 >= 0)
        {
            m_Positie--;
            (van, tot) = m_Ranges[m_Positie];
            return true;
        }
        m_Positie = -1;
        van = tot = -1;
        return false;
    }

    /// <summary>The n-th selected row (counting from 0, in ascending order).</summary>
    public int this[int n]
    {
        get
        {
            foreach (var r in m_Ranges)
            {
                if (n < r.Tot - r.Van) return r.Van + n;
                n -= r.Tot - r.Van;
            }
            throw new ArgumentOutOfRangeException(nameof(n));
        }
    }

    /// <summary>All selected rows, in ascending order.</summary>
    public IEnumerable<int> GeefIndexen()
    {
        foreach (var r in m_Ranges)
            for (int i = r.Van; i < r.Tot; i++) yield return i;
    }
}
