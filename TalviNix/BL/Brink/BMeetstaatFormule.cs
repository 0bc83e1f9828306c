/*
 * Evaluates measurement sheet formulas, and finds the names they use, with a recursive-descent
 * parser that walks the text once and keeps its place in m_Pos. Precedence runs from Vergelijking
 * (comparisons, lowest) through Som, Product and Macht to Enkel (signs, parentheses, numbers,
 * names and calls). Each level calls the next one for its operands. Names are resolved by the
 * callback given to the static entry points. Bereken returns the value, and GeefNamen swaps in a
 * callback that records the names. Every parse error is a FormatException.
 */
using System.Globalization;

namespace TalviNix.BL.Brink;

/// <summary>
/// Evaluates a measurement sheet formula in its standard form: numbers, names (columns and
/// variables), + - * / ^, comparisons (= &lt;&gt; &lt; &gt; &lt;= &gt;=), parentheses and the functions of the
/// formula editor (max, min, pi, e, wortel, cos, sin, tan, abs, int, log, ln, als, afronden with one
/// or two arguments (also as afronden1, afronden2), omhoog, omlaag, nietnul); arguments are separated by ';'.
/// </summary>
internal sealed class BMeetstaatFormule
{
    private readonly string m_Tekst;
    private readonly Func<string, double?> m_Naam;
    private int m_Pos;

    private BMeetstaatFormule(string tekst, Func<string, double?> naam)
    {
        m_Tekst = tekst ?? string.Empty;
        m_Naam = naam;
    }

    /// <summary>
    /// The value of the formula; names are looked up through <paramref name="naam"/> (null for an
    /// unknown name, which makes the formula invalid).
    /// </summary>
    public static double Bereken(string formule, Func<string, double?> naam)
    {
        var f = new BMeetstaatFormule(formule, naam);
        double waarde = f.Vergelijking();
        f.SlaSpatiesOver();
        // Text left over after the top level is an error: for "2 3" the parser stops before '3'
        // and reports position 3, counted from 1.
        if (f.m_Pos < f.m_Tekst.Length)
        {
            throw new FormatException($"Onverwacht teken '{f.m_Tekst[f.m_Pos]}' op positie {f.m_Pos + 1}.");
        }

        // Results that are not finite are reported as 0; for example, wortel(-1) gives NaN, which
        // becomes 0.
        return double.IsNaN(waarde) || double.IsInfinity(waarde) ? 0 : waarde;
    }

    /// <summary>
    /// The names the formula uses (without function names).
    /// </summary>
    public static List<string> GeefNamen(string formule)
    {
        var namen = new List<string>();
        // The callback records every name once per use and returns 1, so evaluation goes on past
        // it. Both branches of als are recorded, because all arguments are evaluated.
        var f = new BMeetstaatFormule(formule, n =>
        {
            namen.Add(n);
            return 1;
        });
        try
        {
            // A parse error ends the scan early; the names found before it are still returned.
            f.Vergelijking();
        }
        catch (FormatException)
        {
        }

        return namen;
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
        if (string.CompareOrdinal(m_Tekst, m_Pos, teken, 0, teken.Length) == 0)
        {
            m_Pos += teken.Length;
            return true;
        }

        return false;
    }

    private double Vergelijking()
    {
        double links = Som();
        while (true)
        {
            // The two-character operators are tried before '<' and '>' so that "<=" is not read as
            // '<' followed by '='. Comparisons yield 1 or 0 and chain from left to right: 1 < 2 <
            // 3 is (1 < 2) < 3, that is 1 < 3, which gives 1.
            if (Neem("<=")) links = links <= Som() ? 1 : 0;
            else if (Neem(">=")) links = links >= Som() ? 1 : 0;
            else if (Neem("<>")) links = links != Som() ? 1 : 0;
            else if (Neem("<")) links = links < Som() ? 1 : 0;
            else if (Neem(">")) links = links > Som() ? 1 : 0;
            else if (Neem("=")) links = links == Som() ? 1 : 0;
            else return links;
        }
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
            else if (Neem("/"))
            {
                double deler = Macht();
                // Division by zero yields 0 instead of infinity, so 5/0 is 0.
                waarde = deler == 0 ? 0 : waarde / deler;
            }
            else return waarde;
        }
    }

    private double Macht()
    {
        double grondtal = Enkel();
        // The recursive call makes ^ right-associative: 2^3^2 is 2^9 = 512. Because the sign is
        // read inside Enkel, -2^2 is (-2)^2 = 4.
        return Neem("^") ? Math.Pow(grondtal, Macht()) : grondtal;
    }

    private double Enkel()
    {
        if (Neem("-")) return -Enkel();
        if (Neem("+")) return Enkel();
        if (Neem("("))
        {
            double waarde = Vergelijking();
            Verwacht(")");
            return waarde;
        }

        SlaSpatiesOver();
        if (m_Pos >= m_Tekst.Length)
        {
            throw new FormatException("De formule is onvolledig.");
        }

        char c = m_Tekst[m_Pos];
        // Digits, points and commas are read as one run, and commas become points, so 1,5 and 1.5
        // are both 1.5.
        if (char.IsDigit(c) || c == '.' || c == ',')
        {
            int start = m_Pos;
            while (m_Pos < m_Tekst.Length && (char.IsDigit(m_Tekst[m_Pos]) || m_Tekst[m_Pos] == '.' || m_Tekst[m_Pos] == ','))
            {
                m_Pos++;
            }

            return double.Parse(m_Tekst.Substring(start, m_Pos - start).Replace(',', '.'), CultureInfo.InvariantCulture);
        }

        if (char.IsLetter(c) || c == '_' || c == '[')
        {
            string naam = LeesNaam();
            // A name directly followed by '(' is a function. Its name is lowercased, so MAX( and
            // max( are the same, while variable names go to the callback as written.
            if (Neem("("))
            {
                return Functie(naam.ToLowerInvariant());
            }

            double? waarde = m_Naam(naam);
            if (waarde == null)
            {
                throw new FormatException($"De naam '{naam}' is onbekend.");
            }

            return waarde.Value;
        }

        throw new FormatException($"Onverwacht teken '{c}' op positie {m_Pos + 1}.");
    }

    private string LeesNaam()
    {
        // A bracketed name may hold any characters, such as spaces, up to the first ']'; the
        // brackets are not part of the name.
        if (m_Tekst[m_Pos] == '[')
        {
            int einde = m_Tekst.IndexOf(']', m_Pos);
            if (einde < 0) throw new FormatException("Een ']' ontbreekt.");
            string naam = m_Tekst.Substring(m_Pos + 1, einde - m_Pos - 1);
            m_Pos = einde + 1;
            return naam;
        }

        int start = m_Pos;
        while (m_Pos < m_Tekst.Length && (char.IsLetterOrDigit(m_Tekst[m_Pos]) || m_Tekst[m_Pos] == '_'))
        {
            m_Pos++;
        }

        return m_Tekst.Substring(start, m_Pos - start);
    }

    private void Verwacht(string teken)
    {
        if (!Neem(teken))
        {
            throw new FormatException($"'{teken}' verwacht op positie {m_Pos + 1}.");
        }
    }

    private double Functie(string naam)
    {
        var args = new List<double>();
        if (!Neem(")"))
        {
            do
            {
                args.Add(Vergelijking());
            }
            while (Neem(";"));

            Verwacht(")");
        }

        // All arguments are evaluated before the function is chosen. So an unknown function or a
        // missing argument is reported only after its argument text has been parsed, and extra
        // arguments are ignored.
        double Arg(int i) => i < args.Count ? args[i] : throw new FormatException($"Te weinig argumenten voor '{naam}'.");
        // Examples: als(1; 2; 3) is 2, afronden(2,5) is 3 and afronden(-2,5) is -3, because
        // midpoints round away from zero. omhoog(7; 5) is 10, omlaag(7; 5) is 5 and max() is 0.
        return naam switch
        {
            "max" => args.Count == 0 ? 0 : args.Max(),
            "min" => args.Count == 0 ? 0 : args.Min(),
            "pi" => Math.PI,
            "e" => Math.E,
            "wortel" => Math.Sqrt(Arg(0)),
            "cos" => Math.Cos(Arg(0)),
            "sin" => Math.Sin(Arg(0)),
            "tan" => Math.Tan(Arg(0)),
            "abs" => Math.Abs(Arg(0)),
            "int" => Math.Truncate(Arg(0)),
            "log" => Math.Log10(Arg(0)),
            "ln" => Math.Log(Arg(0)),
            "als" => Arg(0) != 0 ? Arg(1) : Arg(2),
            "afronden" => args.Count > 1 ? Math.Round(Arg(0), (int)Arg(1), MidpointRounding.AwayFromZero) : Math.Round(Arg(0), MidpointRounding.AwayFromZero),
            "afronden1" => Math.Round(Arg(0), MidpointRounding.AwayFromZero),
            "afronden2" => Math.Round(Arg(0), (int)Arg(1), MidpointRounding.AwayFromZero),
            "omhoog" => Stap(Arg(0), args.Count > 1 ? Arg(1) : 1, Math.Ceiling),
            "omlaag" => Stap(Arg(0), args.Count > 1 ? Arg(1) : 1, Math.Floor),
            "nietnul" => Arg(0) == 0 ? 1 : Arg(0),
            _ => throw new FormatException($"De functie '{naam}' is onbekend.")
        };
    }

    /// <summary>
    /// Rounds to a multiple of the step (1 when the step is 0).
    /// </summary>
    private static double Stap(double waarde, double stap, Func<double, double> afronden)
    {
        // A step of 0 becomes 1, so the value rounds to a whole number instead of dividing by
        // zero.
        if (stap == 0) stap = 1;
        return afronden(waarde / stap) * stap;
    }
}
