using System;
using System.Collections.Generic;
using System.Linq;

namespace TalviNix.BL.Brink;

/// <summary>
/// The undo and redo lists of a document. Commands that were done are announced (Aanmelden);
/// commands given between GroepeerOpdrachten() and the closing GroepeerOpdrachten(...) form one
/// step. Any new command clears the redo list.
/// </summary>
public class BOpdrachtVzl
{
    private readonly List<BOpdracht> m_Uitgevoerd = new();
    private readonly List<BOpdracht> m_OngedaanGemaakt = new();
    private readonly Stack<BGroepOpdracht> m_Groepen = new();
    private bool m_Gewijzigd;

    /// <summary>When false, announced commands are not kept (nothing can be undone).</summary>
    public bool _Registreren { get; set; } = true;

    public IOpdrachtGewijzigdHandler? OpdrachtGewijzigdHandler { get; set; }

    public int _AantalUitgevoerd => m_Uitgevoerd.Count;

    public int _AantalOngedaanGemaakt => m_OngedaanGemaakt.Count;

    /// <summary>True when the document changed since it was saved (or cleared).</summary>
    public bool _IsGewijzigd => m_Gewijzigd;

    public bool InGroepOpdracht() => m_Groepen.Count > 0;

    /// <summary>Keeps a command that was done.</summary>
    public void Aanmelden(BOpdracht opdracht)
    {
        if (opdracht == null) return;
        if (_Registreren)
        {
            if (m_Groepen.Count > 0) m_Groepen.Peek().Toevoegen(opdracht);
            else m_Uitgevoerd.Add(opdracht);
            m_OngedaanGemaakt.Clear();
        }
        Gewijzigd();
    }

    /// <summary>Does a command and keeps it; false when it changed nothing.</summary>
    public bool Uitvoeren(BOpdracht opdracht, object document)
    {
        if (!opdracht.Uitvoeren(document)) return false;
        Aanmelden(opdracht);
        return true;
    }

    /// <summary>Marks the document changed (also for changes without a command).</summary>
    public void Gewijzigd()
    {
        bool was = m_Gewijzigd;
        m_Gewijzigd = true;
        if (!was) OpdrachtGewijzigdHandler?.OnOpdrachtGewijzigd(true);
    }

    /// <summary>Opens a group; false when a group was open already (the commands go into that one).</summary>
    public bool GroepeerOpdrachten()
    {
        bool nieuw = m_Groepen.Count == 0;
        m_Groepen.Push(new BGroepOpdracht(string.Empty));
        return nieuw;
    }

    /// <summary>Closes the group opened last; it becomes one step with the given description.</summary>
    public BOpdracht? GroepeerOpdrachten(string omschrijving) => SluitGroep(null, omschrijving);

    public BOpdracht? GroepeerOpdrachten(EViewKey view, string omschrijving) => SluitGroep(new BContext { _View = view }, omschrijving);

    public BOpdracht? GroepeerOpdrachten(BContext? context, string omschrijving) => SluitGroep(context, omschrijving);

    private BOpdracht? SluitGroep(BContext? context, string omschrijving)
    {
        if (m_Groepen.Count == 0) return null;
        var groep = m_Groepen.Pop();
        groep._Omschrijving = omschrijving ?? string.Empty;
        groep._Context = context ?? groep._Opdrachten.LastOrDefault()?._Context;
        if (groep._Aantal == 0) return groep;
        groep.ZetUitgevoerd();
        if (m_Groepen.Count > 0) m_Groepen.Peek().Toevoegen(groep);
        else if (_Registreren) m_Uitgevoerd.Add(groep);
        return groep;
    }

    /// <summary>Undoes the last aantal steps; returns the context of the last one undone, or null.</summary>
    public BContext? OngedaanMaken(int aantal)
    {
        BContext? context = null;
        for (int i = 0; i < aantal && m_Uitgevoerd.Count > 0; i++)
        {
            var opdracht = m_Uitgevoerd[m_Uitgevoerd.Count - 1];
            m_Uitgevoerd.RemoveAt(m_Uitgevoerd.Count - 1);
            opdracht.OngedaanMaken();
            m_OngedaanGemaakt.Add(opdracht);
            context = opdracht._Context ?? context;
        }
        if (context != null || aantal > 0) GewijzigdNaWijziging();
        return context;
    }

    /// <summary>Redoes the last aantal undone steps; returns the context of the last one redone, or null.</summary>
    public BContext? OpnieuwUitvoeren(int aantal)
    {
        BContext? context = null;
        for (int i = 0; i < aantal && m_OngedaanGemaakt.Count > 0; i++)
        {
            var opdracht = m_OngedaanGemaakt[m_OngedaanGemaakt.Count - 1];
            m_OngedaanGemaakt.RemoveAt(m_OngedaanGemaakt.Count - 1);
            opdracht.OpnieuwUitvoeren();
            m_Uitgevoerd.Add(opdracht);
            context = opdracht._Context ?? context;
        }
        GewijzigdNaWijziging();
        return context;
    }

    private void GewijzigdNaWijziging()
    {
        m_Gewijzigd = true;
        OpdrachtGewijzigdHandler?.OnOpdrachtGewijzigd(true);
    }

    /// <summary>Description of the n-th step to undo (0 = the last done).</summary>
    public string GeefOpdrachtOmschrijving(int index) =>
        index >= 0 && index < m_Uitgevoerd.Count ? m_Uitgevoerd[m_Uitgevoerd.Count - 1 - index]._Omschrijving : string.Empty;

    /// <summary>Description of the step that is redone when aantal steps are redone.</summary>
    public string OngedaanGemaakt(int aantal)
    {
        int index = Math.Min(aantal, m_OngedaanGemaakt.Count) - 1;
        return index >= 0 ? m_OngedaanGemaakt[m_OngedaanGemaakt.Count - 1 - index]._Omschrijving : string.Empty;
    }

    /// <summary>
    /// The first command of the given type within the last aantal steps, looking in the undo list
    /// (or, with ongedaan false, in the redo list); groups are searched too.
    /// </summary>
    public BOpdracht? ZoekOpdracht(Type type, int aantal, bool ongedaan)
    {
        var lijst = ongedaan ? m_Uitgevoerd : m_OngedaanGemaakt;
        for (int i = 0; i < aantal && i < lijst.Count; i++)
        {
            var gevonden = Zoek(lijst[lijst.Count - 1 - i], type);
            if (gevonden != null) return gevonden;
        }
        return null;
    }

    private static BOpdracht? Zoek(BOpdracht opdracht, Type type)
    {
        if (type.IsInstanceOfType(opdracht)) return opdracht;
        if (opdracht is BGroepOpdracht groep)
            foreach (var o in groep._Opdrachten)
                if (Zoek(o, type) is { } g) return g;
        return null;
    }

    public bool OpdrachtUitgevoerd(Type type, int aantal, bool ongedaan) => ZoekOpdracht(type, aantal, ongedaan) != null;

    /// <summary>Clears both lists; with opgeslagen the document counts as not changed anymore.</summary>
    public void Wissen(bool opgeslagen)
    {
        m_Uitgevoerd.Clear();
        m_OngedaanGemaakt.Clear();
        m_Groepen.Clear();
        if (opgeslagen)
        {
            m_Gewijzigd = false;
            OpdrachtGewijzigdHandler?.OnOpdrachtGewijzigd(false);
        }
    }

    public void Wissen() => Wissen(false);
}
