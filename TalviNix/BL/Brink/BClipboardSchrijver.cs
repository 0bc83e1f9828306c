using System.Globalization;
using System.Text;

namespace TalviNix.BL.Brink;

/// <summary>
/// Builds clipboard text as BClipboardLezer reads it: fields separated by tabs, one line per row;
/// numbers in invariant notation.
/// </summary>
public class BClipboardSchrijver
{
    private readonly StringBuilder m_Tekst = new StringBuilder();
    private bool m_NieuweRegel = true;

    public string _Tekst => m_Tekst.ToString();

    public void SchrijfTekst(string tekst)
    {
        if (!m_NieuweRegel)
        {
            m_Tekst.Append('\t');
        }

        m_Tekst.Append(tekst ?? string.Empty);
        m_NieuweRegel = false;
    }

    public void SchrijfDouble(double waarde)
    {
        SchrijfTekst(waarde.ToString("R", CultureInfo.InvariantCulture));
    }

    public void SchrijfInt(int waarde)
    {
        SchrijfTekst(waarde.ToString(CultureInfo.InvariantCulture));
    }

    public void SchrijfEindeRegel()
    {
        m_Tekst.Append("\r\n");
        m_NieuweRegel = true;
    }
}
