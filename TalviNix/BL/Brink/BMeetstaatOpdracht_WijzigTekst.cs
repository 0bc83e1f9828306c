namespace TalviNix.BL.Brink;

/// <summary>
/// The undoable change of a cell of a measurement sheet through its text (a text, a number or a
/// formula). Its context points at the sheet ('m' with the sheet's id) and the 1-based row.
/// </summary>
public class BMeetstaatOpdracht_WijzigTekst : BOpdracht
{
    private readonly BMeetstaat m_Meetstaat;
    private readonly int m_KolomNr;
    private readonly int m_RijNr;

    public BMeetstaatOpdracht_WijzigTekst(BMeetstaat meetstaat, int kolomNr, int rijNr, string tekst)
    {
        m_Meetstaat = meetstaat;
        m_KolomNr = kolomNr;
        m_RijNr = rijNr;
        _TekstNieuw = tekst ?? string.Empty;
        _Omschrijving = "Meetstaat wijzigen";
        _Context = new BContext
        {
            _View = EViewKey.Meetstaat,
            _ExtraLetter = 'm',
            _ExtraNummer = meetstaat._Id,
            _RegelNummer = rijNr + 1
        };
    }

    /// <summary>
    /// True when the change is in the control code column (it decides the row type).
    /// </summary>
    public bool _StuurcodeKolom => m_KolomNr == BMeetstaat.COLNR_STUURCODE;

    public string _TekstOud { get; private set; } = string.Empty;

    public string _TekstNieuw { get; }

    protected override bool Doen()
    {
        _TekstOud = m_Meetstaat.VeldString(m_KolomNr, m_RijNr);
        if (_TekstOud == _TekstNieuw && m_RijNr < m_Meetstaat.AantalRijen())
        {
            return false;
        }

        m_Meetstaat.VeldString(m_KolomNr, m_RijNr, _TekstNieuw, true);
        return true;
    }

    protected override void Herstellen()
    {
        m_Meetstaat.VeldString(m_KolomNr, m_RijNr, _TekstOud, true);
    }
}
