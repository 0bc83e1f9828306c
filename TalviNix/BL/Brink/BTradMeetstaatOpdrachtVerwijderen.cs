/*
 * Removes one measurement sheet as an undoable command. Doen refuses when the document is not an
 * IBegroting, when the sheet is linked, or when the sheet is not in the list, and sets _Melding to
 * say why. Otherwise it drops the sheet and its links, records the sheet as removed and raises the
 * sheet version. Herstellen reverses those steps, using the links Doen saved.
 */
namespace TalviNix.BL.Brink;

/// <summary>
/// The undoable removing of a measurement sheet no line is linked with
/// (IMeetstaatDocument.MeetstaatVerwijderen); undo takes the sheet and its links back.
/// </summary>
public class BTradMeetstaatOpdrachtVerwijderen : BOpdracht
{
    private readonly BMeetstaat m_Meetstaat;
    /// <summary>
    /// Holds the links Doen took out, so Herstellen restores exactly those. The list stays empty
    /// until Doen has removed the sheet.
    /// </summary>
    private List<BMeetstaatKoppeling> m_Koppelingen = new();

    public BTradMeetstaatOpdrachtVerwijderen(BMeetstaat meetstaat)
    {
        m_Meetstaat = meetstaat;
        _Omschrijving = "Meetstaat verwijderen";
    }

    /// <summary>Why the sheet could not be removed (null when it was).</summary>
    public string? _Melding { get; private set; }

    protected override bool Doen()
    {
        if (_Document is not IBegroting begroting) return false;
        // This check runs before anything is removed, so a refused removal leaves the estimate
        // unchanged.
        if (begroting.IsMeetstaatGekoppeld(m_Meetstaat))
        {
            _Melding = $"De meetstaat '{m_Meetstaat._Omschrijving}' is gekoppeld en kan niet worden verwijderd.";
            return false;
        }

        if (!begroting._Meetstaten.Remove(m_Meetstaat))
        {
            _Melding = $"De meetstaat '{m_Meetstaat._Omschrijving}' hoort niet bij {begroting._DocumentSoortLidwoord}.";
            return false;
        }

        // ToList copies the matching links first, so the loop below does not enumerate the
        // collection it removes from.
        m_Koppelingen = begroting._MeetstaatKoppelingen.Where(k => k._MeetstaatId == m_Meetstaat._Id).ToList();
        foreach (var koppeling in m_Koppelingen)
        {
            begroting._MeetstaatKoppelingen.Remove(koppeling);
        }

        begroting._VerwijderdeMeetstaten.Add(m_Meetstaat);
        // The version is raised on both do and undo, so anything that compares sheet versions sees
        // a change either way.
        begroting.VerhoogMeetstaatVersie();
        return true;
    }

    protected override void Herstellen()
    {
        if (_Document is not IBegroting begroting) return;
        begroting._VerwijderdeMeetstaten.Remove(m_Meetstaat);
        // The Contains check keeps the sheet from being listed twice if it is already present.
        if (!begroting._Meetstaten.Contains(m_Meetstaat)) begroting._Meetstaten.Add(m_Meetstaat);
        m_Koppelingen.ForEach(begroting._MeetstaatKoppelingen.Add);
        begroting.VerhoogMeetstaatVersie();
    }
}
