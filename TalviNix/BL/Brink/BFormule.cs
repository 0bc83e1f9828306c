using System.Globalization;

namespace TalviNix.BL.Brink;

/// <summary>
/// Evaluates a calculator formula: numbers (decimal point or comma), + - * / ^, brackets ( ) and
/// [ ], pi, the functions sin, cos, tan, ln and log and the root V, each taking the bracketed or
/// single value after it (sin30, V(9+7)).
/// </summary>
public class BFormule
{
    private string m_Tekst = string.Empty;
    private int m_Pos;

    /// <summary>
    /// The value of the formula as text in the current culture. A formula that does not parse
    /// throws FormatException, a result out of range (also a division by zero) OverflowException,
    /// a result that is no number (root or logarithm of a negative value) ArgumentException.
    /// </summary>
    public string Formule(string formule)
    {
        m_Tekst = (formule ?? string.Empty).Trim();
        m_Pos = 0;
        double waarde = Som();
        SlaSpatiesOver();
        if (m_Pos < m_Tekst.Length)
        {
            throw new FormatException($"Onverwacht teken '{m_Tekst[m_Pos]}' op positie {m_Pos + 1}.");
        }

        if (double.IsInfinity(waarde))
        {
            throw new OverflowException();
        }

        if (double.IsNaN(waarde))
        {
            throw new ArgumentException(formule);
        }

        return waarde.ToString("R", CultureInfo.CurrentCulture);
    }

    private void SlaSpatiesOver()
    {
        while (m_Pos < m_Tekst.Length && char.IsWhiteSpace(m_Tekst[m_Pos]))
        {
            m_Pos++;
        }
    }

    private bool Neem(string teken)
    {
        SlaSpatiesOver();
        if (string.Compare(m_Tekst, m_Pos, teken, 0, teken.Length, StringComparison.OrdinalIgnoreCase) == 0)
        {
            m_Pos += teken.Length;
            return true;
        }

        return false;
    }

    private double Som()
    {
        double waarde = Product();
        while (true)
        {
            if (Neem("+")) waarde += Product();
            else if (Neem("-")) waarde -= Product();
            else return waarde;
        }
    }

    private double Product()
    {
        double waarde = Macht();
        while (true)
        {
            if (Neem("*")) waarde *= Macht();
            else if (Neem("/")) waarde /= Macht();
            else return waarde;
        }
    }

    private double Macht()
    {
        double grondtal = Enkel();
        return Neem("^") ? Math.Pow(grondtal, Macht()) : grondtal;
    }

    private double Enkel()
    {
        if (Neem("-")) return -Enkel();
        if (Neem("+")) return Enkel();
        if (Neem("(")) return Haakjes(")");
        if (Neem("[")) return Haakjes("]");
        if (Neem("pi")) return Math.PI;
        if (Neem("sin")) return Math.Sin(Enkel());
        if (Neem("cos")) return Math.Cos(Enkel());
        if (Neem("tan")) return Math.Tan(Enkel());
        if (Neem("ln")) return Math.Log(Enkel());
        if (Neem("log")) return Math.Log10(Enkel());
        if (Neem("V")) return Math.Sqrt(Enkel());

        SlaSpatiesOver();
        if (m_Pos >= m_Tekst.Length)
        {
            throw new FormatException("De formule is onvolledig.");
        }

        int start = m_Pos;
        while (m_Pos < m_Tekst.Length && (char.IsDigit(m_Tekst[m_Pos]) || m_Tekst[m_Pos] == '.' || m_Tekst[m_Pos] == ','))
        {
            m_Pos++;
        }

        if (m_Pos == start)
        {
            throw new FormatException($"Onverwacht teken '{m_Tekst[m_Pos]}' op positie {m_Pos + 1}.");
        }

        return double.Parse(m_Tekst.Substring(start, m_Pos - start).Replace(',', '.'), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture);
    }

    private double Haakjes(string sluiten)
    {
        double waarde = Som();
        if (!Neem(sluiten))
        {
            throw new FormatException($"'{sluiten}' verwacht op positie {m_Pos + 1}.");
        }

        return waarde;
    }
}
