/*
 * Changes a measurement sheet's description as an undoable command: Doen saves the current
 * description before writing the new one, and Herstellen writes the saved one back.
 */
namespace TalviNix.BL.Brink;

/// <summary>
/// The undoable change of a measurement sheet's description.
/// </summary>
public class BMeetstaatOpdracht_Hernoemen : BOpdracht
{
    private readonly BMeetstaat m_Meetstaat;
    private readonly string m_Nieuw;
    private string m_Oud = string.Empty;

    public BMeetstaatOpdracht_Hernoemen(BMeetstaat meetstaat, string nieuweOmschrijving)
    {
        m_Meetstaat = meetstaat;
        m_Nieuw = nieuweOmschrijving ?? string.Empty;
        _Omschrijving = "Meetstaat hernoemen";
    }

    protected override bool Doen()
    {
        m_Oud = m_Meetstaat._Omschrijving;
        // An unchanged description reports false and leaves the sheet untouched.
        if (m_Oud == m_Nieuw)
        {
            return false;
        }

        m_Meetstaat.WijzigOmschrijving(m_Nieuw);
        return true;
    }

    protected override void Herstellen()
    {
        m_Meetstaat.WijzigOmschrijving(m_Oud);
    }
}
