namespace TalviNix.BL.Brink;

/// <summary>
/// The undoable adding of a measurement sheet of a model, linked with the line at a structure
/// index (IBegroting.MeetstaatToevoegen). Undo breaks the link off and sets the sheet aside;
/// redo takes it back and restores the link.
/// </summary>
public class BTradMeetstaatOpdrachtToevoegen : BOpdracht
{
    private readonly IMeetstaatModel m_Model;
    private readonly int m_StuIndex;
    private BMeetstaat? m_Meetstaat;

    public BTradMeetstaatOpdrachtToevoegen(IMeetstaatModel model, int stuIndex)
    {
        m_Model = model;
        m_StuIndex = stuIndex;
        _Omschrijving = "Meetstaat toevoegen";
    }

    /// <summary>The sheet added (null before the first Uitvoeren).</summary>
    public BMeetstaat? _Meetstaat => m_Meetstaat;

    protected override bool Doen()
    {
        if (_Document is not IBegroting begroting) return false;
        if (m_Meetstaat == null)
        {
            m_Meetstaat = begroting.MeetstaatToevoegen(m_Model, m_StuIndex);
            return m_Meetstaat != null;
        }

        begroting._VerwijderdeMeetstaten.Remove(m_Meetstaat);
        if (!begroting._Meetstaten.Contains(m_Meetstaat)) begroting._Meetstaten.Add(m_Meetstaat);
        begroting.MeetstaatHerstellen(new BSelectie(new[] { m_StuIndex }));
        return true;
    }

    protected override void Herstellen()
    {
        if (_Document is not IBegroting begroting || m_Meetstaat == null) return;
        begroting.MeetstaatOntkoppelen(new BSelectie(new[] { m_StuIndex }), false, true);
        if (begroting._Meetstaten.Remove(m_Meetstaat)) begroting._VerwijderdeMeetstaten.Add(m_Meetstaat);
    }
}
