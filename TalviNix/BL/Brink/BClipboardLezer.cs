using System.Globalization;

namespace TalviNix.BL.Brink;

/// <summary>
/// Reads clipboard text line by line; the fields of a line are separated by tabs.
/// </summary>
public class BClipboardLezer
{
    private readonly string[] m_Regels;
    private int m_Regel = -1;
    private string[] m_Velden = Array.Empty<string>();

    public BClipboardLezer(string tekst)
    {
        m_Regels = (tekst ?? string.Empty).Replace("\r\n", "\n").Split('\n');
    }

    /// <summary>
    /// Goes to the next line; false after the last one.
    /// </summary>
    public bool LeesNieuweRegel()
    {
        while (++m_Regel < m_Regels.Length)
        {
            if (m_Regels[m_Regel].Length > 0)
            {
                m_Velden = m_Regels[m_Regel].Split('\t');
                return true;
            }
        }

        m_Velden = Array.Empty<string>();
        return false;
    }

    public int AantalVelden => m_Velden.Length;

    /// <summary>
    /// True when the line's first field is the text given.
    /// </summary>
    public bool BegintMet(string tekst) => m_Velden.Length > 0 && string.Equals(m_Velden[0], tekst, StringComparison.OrdinalIgnoreCase);

    public string LeesTekst(int veld) => veld >= 0 && veld < m_Velden.Length ? m_Velden[veld] : string.Empty;

    public double LeesGetal(int veld)
    {
        string tekst = LeesTekst(veld);
        return double.TryParse(tekst, NumberStyles.Float, CultureInfo.InvariantCulture, out double getal)
               || double.TryParse(tekst, NumberStyles.Float, CultureInfo.CurrentCulture, out getal)
            ? getal
            : 0;
    }

    public int LeesInt(int veld) => int.TryParse(LeesTekst(veld), NumberStyles.Integer, CultureInfo.InvariantCulture, out int getal) ? getal : 0;
}
