using TalviNix.Data.Interfaces;

namespace TalviNix.UI.Brink;

/// <summary>
/// The progress of a long job (reading or writing many items) in the main window's status bar: a
/// range with a message, then the position in that range as a percentage.
/// </summary>
public class BVoortgangsBalk : IVoortgangsBalk
{
    private readonly IBucStatusbar m_Statusbar;
    private int m_Minimum;
    private int m_Maximum;

    public BVoortgangsBalk(IBucStatusbar statusbar)
    {
        m_Statusbar = statusbar;
    }

    public void ZetAantalenMsg(int minimum, int maximum, string melding)
    {
        ZetAantalenMsg(minimum, maximum, melding, false, maximum);
    }

    /// <summary>
    /// With an unknown number the expected number is the end of the range.
    /// </summary>
    public void ZetAantalenMsg(int minimum, int maximum, string melding, bool onbekendAantal, int verwachtAantal)
    {
        m_Minimum = minimum;
        m_Maximum = onbekendAantal ? verwachtAantal : maximum;
        m_Statusbar.StatusbarMsg(melding);
        m_Statusbar.VoortgangPerc(0);
    }

    public void Perc(int waarde)
    {
        int totaal = m_Maximum - m_Minimum;
        m_Statusbar.VoortgangPerc(totaal <= 0 ? 0 : Math.Min(100, Math.Max(0, (waarde - m_Minimum) * 100 / totaal)));
    }

    public void ZetVoortgangsBalkOpNul()
    {
        m_Statusbar.VoortgangPerc(0);
        m_Statusbar.StatusbarMsg(string.Empty);
    }
}
