using System.Collections.Generic;

namespace TalviNix.BL.Brink;

/// <summary>
/// Commands that were made as one step: undone in reverse order, redone in order.
/// </summary>
public class BGroepOpdracht : BOpdracht
{
    private readonly List<BOpdracht> m_Opdrachten = new();

    public BGroepOpdracht(string omschrijving)
    {
        _Omschrijving = omschrijving ?? string.Empty;
    }

    public IList<BOpdracht> _Opdrachten => m_Opdrachten;

    public int _Aantal => m_Opdrachten.Count;

    internal void Toevoegen(BOpdracht opdracht) => m_Opdrachten.Add(opdracht);

    /// <summary>The line the group is about (undo and redo return there).</summary>
    public int _RegelNummer
    {
        get => _Context?._RegelNummer ?? -1;
        set
        {
            _Context ??= new BContext();
            _Context._RegelNummer = value;
        }
    }

    /// <summary>Moves a command of the group to another place in it (the order in which it is redone).</summary>
    public void VerplaatsInGroepsLijst(BOpdracht opdracht, int index)
    {
        if (!m_Opdrachten.Remove(opdracht)) return;
        m_Opdrachten.Insert(System.Math.Max(0, System.Math.Min(index, m_Opdrachten.Count)), opdracht);
    }

    /// <summary>The commands are done already when the group is closed; it only redoes them.</summary>
    internal void ZetUitgevoerd() => Uitvoeren(null!);

    private bool m_Eerste = true;

    protected override bool Doen()
    {
        if (m_Eerste)
        {
            m_Eerste = false;
            return true;
        }
        foreach (var o in m_Opdrachten) o.OpnieuwUitvoeren();
        return true;
    }

    protected override void Herstellen()
    {
        for (int i = m_Opdrachten.Count - 1; i >= 0; i--) m_Opdrachten[i].OngedaanMaken();
    }
}
