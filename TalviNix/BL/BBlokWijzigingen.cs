using System.Collections.Generic;
using System.Linq;
using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>
/// The blocks of structure rows inserted or removed since a view last redrew, kept per view
/// (tree, grid) so each view can patch only what changed. GeefBlok walks them in row order, with
/// the unchanged rows between them as blocks of their own.
/// </summary>
public class BBlokWijzigingen
{
    private readonly Dictionary<int, List<SWijzigingenBlok>> m_PerView = new();
    private readonly HashSet<int> m_Views = new() { 0, 1 };

    private List<SWijzigingenBlok> Lijst(int view)
    {
        if (!m_PerView.TryGetValue(view, out var l)) m_PerView[view] = l = new List<SWijzigingenBlok>();
        m_Views.Add(view);
        return l;
    }

    /// <summary>Records a change of aantal rows at positie, for every view.</summary>
    public void Toevoegen(int positie, int aantal, BewaarItemMutatieStatus status)
    {
        foreach (int view in m_Views.ToList()) Lijst(view).Add(new SWijzigingenBlok(positie, aantal, status));
    }

    public bool _HeeftWijzigingen => m_PerView.Values.Any(l => l.Count > 0);

    public int GeefAantalBlokken(int view, BewaarItemMutatieStatus status) => Lijst(view).Count(b => b._Status == status);

    public int GeefAantalRijen(int view, BewaarItemMutatieStatus status) => Lijst(view).Where(b => b._Status == status).Sum(b => b._Aantal);

    /// <summary>
    /// The block at index in row order (unchanged runs between the changes included); index
    /// moves on. False after the last block.
    /// </summary>
    public bool GeefBlok(int view, ref int index, ref SWijzigingenBlok blok)
    {
        var runs = new List<SWijzigingenBlok>();
        int positie = 0;
        foreach (var b in Lijst(view).OrderBy(b => b._Positie))
        {
            if (b._Positie > positie) runs.Add(new SWijzigingenBlok(positie, b._Positie - positie, BewaarItemMutatieStatus.Origineel));
            runs.Add(b);
            positie = b._Positie + (b._Status == BewaarItemMutatieStatus.Verwijderd ? 0 : b._Aantal);
        }
        if (index < 0 || index >= runs.Count) return false;
        blok = runs[index++];
        return true;
    }

    /// <summary>Forgets the changes of a view; it has redrawn.</summary>
    public void Reset(int view) => Lijst(view).Clear();
}
