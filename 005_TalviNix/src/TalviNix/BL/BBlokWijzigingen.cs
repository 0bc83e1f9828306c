using System.Collections.Generic;

namespace TalviNix.BL;

/// <summary>
/// The blocks of structure rows changed since the last reset, so a tree or grid shown in one
/// mode can redraw only what changed.
/// </summary>
public class BBlokWijzigingen
{
    private readonly List<(int Van, int Tot)> m_Blokken = new();

    /// <summary>The mode (tree or grid) the changes were last taken for.</summary>
    public int _Modus { get; private set; }

    public IList<(int Van, int Tot)> _Blokken => m_Blokken;

    public bool _HeeftWijzigingen => m_Blokken.Count > 0;

    public void Toevoegen(int van, int tot) => m_Blokken.Add((van, tot));

    /// <summary>Forgets the changes; the caller has redrawn for the given mode.</summary>
    public void Reset(int modus)
    {
        _Modus = modus;
        m_Blokken.Clear();
    }
}
