/*
 * Removes the selected rows of a measurement sheet as an undoable command and puts them back on
 * undo. The constructor keeps the selected indexes sorted ascending without duplicates. Doen
 * collects the rows at those indexes and then removes them. Herstellen inserts them again in that
 * same order, so each lands at its old index. Both steps mark the sheet changed and recalculate
 * it.
 */
namespace TalviNix.BL.Brink;

/// <summary>
/// The undoable removal of the selected rows of a measurement sheet; undoing puts the rows back
/// where they were.
/// </summary>
public class BMeetstaatOpdracht_RijenVerwijderen : BOpdracht
{
    private readonly BMeetstaat m_Meetstaat;
    private readonly List<int> m_Rijen;
    private readonly List<BMeetstaatRegel> m_Verwijderd = new();

    public BMeetstaatOpdracht_RijenVerwijderen(BMeetstaat meetstaat, BSelectie selectie)
    {
        m_Meetstaat = meetstaat;
        // Ascending order lets undo reinsert correctly: with rows 1 and 3 removed from A,B,C,D,
        // inserting B at 1 into A,C gives A,B,C, then D at 3 gives A,B,C,D.
        m_Rijen = selectie.GeefIndexen().Distinct().OrderBy(r => r).ToList();
        _Omschrijving = "Meetstaatregels verwijderen";
        _Context = new BContext
        {
            _View = EViewKey.Meetstaat,
            _ExtraLetter = 'm',
            _ExtraNummer = meetstaat._Id,
            _RegelNummer = m_Rijen.Count > 0 ? m_Rijen[0] + 1 : 0
        };
    }

    /// <summary>
    /// Why the selected rows cannot be removed, or null when they can: a read-only sheet and the
    /// totals row keep their rows, and the selection must lie within the sheet.
    /// </summary>
    public static string? KanMeetstaatregelsVerwijderen(BMeetstaat meetstaat, BSelectie selectie)
    {
        if (meetstaat == null || selectie == null || selectie.IsLeeg())
        {
            // A missing or empty selection yields no reason.
            return null;
        }

        if (meetstaat._AlleenLezen)
        {
            return "De meetstaat is alleen te lezen; er kunnen geen regels worden verwijderd.";
        }

        foreach (int rij in selectie.GeefIndexen())
        {
            if (meetstaat.IsTotaalRegel(rij))
            {
                return "De totaalregel van de meetstaat kan niet worden verwijderd.";
            }

            if (rij < 0 || rij >= meetstaat.AantalRijen())
            {
                return $"Regel {rij + 1} bestaat niet in de meetstaat.";
            }
        }

        return null;
    }

    protected override bool Doen()
    {
        // Cleared so a redo after an undo does not collect the rows twice.
        m_Verwijderd.Clear();
        List<BMeetstaatRegel> regels = m_Meetstaat._Regels;
        foreach (int rij in m_Rijen)
        {
            if (rij >= 0 && rij < regels.Count)
            {
                m_Verwijderd.Add(regels[rij]);
            }
        }

        if (m_Verwijderd.Count == 0)
        {
            return false;
        }

        // Removing by reference after collecting keeps earlier removals from shifting the indexes
        // of later ones.
        foreach (BMeetstaatRegel regel in m_Verwijderd)
        {
            regels.Remove(regel);
        }

        m_Meetstaat.OpslaanAlsGewijzigd();
        m_Meetstaat.Rekenen();
        return true;
    }

    protected override void Herstellen()
    {
        List<BMeetstaatRegel> regels = m_Meetstaat._Regels;
        int i = 0;
        foreach (int rij in m_Rijen.Where(r => r >= 0))
        {
            if (i >= m_Verwijderd.Count)
            {
                break;
            }

            // Clamped so a row whose index lies past the end is appended.
            regels.Insert(Math.Min(rij, regels.Count), m_Verwijderd[i++]);
        }

        m_Meetstaat.OpslaanAlsGewijzigd();
        m_Meetstaat.Rekenen();
    }
}
