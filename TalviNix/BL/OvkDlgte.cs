/*
 * Removes estimate lines as an undoable command. Doen either deletes one element line and moves
 * its direct children up to that element's parent, or deletes the line with everything up to
 * EindeElement. It keeps the removed lines and the children's old parent ids so Herstellen can put
 * them back, and both steps recalculate the whole estimate.
 */
using System.Collections.Generic;
using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>
/// The command that removes lines from an estimate: a line with everything under it, or only the
/// selected line (the lines under a removed element then move up to its parent).
/// </summary>
public class OvkDlgte : BOpdracht
{
    private readonly BBegroting m_Begroting;
    private readonly int m_Index;
    private readonly EBgrRegelVerwijderen m_Wijze;
    private List<BStructuurRegel>? m_Verwijderd;
    /// <summary>
    /// Each child that was moved up, with its old parent id. It is cleared at the start of every
    /// Doen.
    /// </summary>
    private readonly List<(BStructuurRegel Regel, int OudePrtId)> m_Verhangen = new();

    public OvkDlgte(BBegroting begroting, int index, EBgrRegelVerwijderen wijze)
    {
        m_Begroting = begroting;
        m_Index = index;
        m_Wijze = wijze;
        _Omschrijving = "Regels verwijderen";
    }

    protected override bool Doen()
    {
        var stu = (BStructuur)m_Begroting._Stu;
        // Index 0 is never removed, and an index at or past the line count does nothing. Returning
        // false tells the caller that nothing changed.
        if (m_Index <= 0 || m_Index >= stu._Aantal) return false;
        m_Verhangen.Clear();
        // Children are moved up only for an element removed in selected-only mode. Every other
        // case removes the whole range from the line to EindeElement(m_Index).
        if (m_Wijze == EBgrRegelVerwijderen.AlleenGeselecteerdeRegels && stu.Lijst[m_Index]._Tpe == EOnderbouwing.Element)
        {
            var weg = stu.Lijst[m_Index];
            foreach (var r in stu.Lijst)
            {
                // Only direct children move. If element 10 has child 11, and 11 has child 12, then
                // 11 gets 10's parent and 12 stays under 11.
                if (r._PrtId != weg._Id) continue;
                m_Verhangen.Add((r, r._PrtId));
                r._PrtId = weg._PrtId;
            }
            // The range end m_Index + 1 takes exactly one line.
            m_Verwijderd = stu.Verwijderen(m_Index, m_Index + 1);
        }
        else
        {
            m_Verwijderd = stu.Verwijderen(m_Index, stu.EindeElement(m_Index));
        }
        m_Begroting.Rekenen(ERekendiepte.Alles);
        return true;
    }

    protected override void Herstellen()
    {
        if (m_Verwijderd == null) return;
        var stu = (BStructuur)m_Begroting._Stu;
        // The lines go back at their old index before the parent ids are reset.
        stu.Terugzetten(m_Index, m_Verwijderd);
        foreach (var (regel, oud) in m_Verhangen) regel._PrtId = oud;
        m_Begroting.Rekenen(ERekendiepte.Alles);
    }
}
