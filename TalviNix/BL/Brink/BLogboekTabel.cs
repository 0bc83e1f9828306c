/*
 * Presents a snapshot of log messages as a read-only table with four columns. The constructor
 * copies a slice of the log's messages once, so later log changes do not show in the table. Every
 * cell accessor maps the display column through m_KolomVolgorde to a field constant and the row to
 * a message. It answers an empty or no-value result when either one is out of range.
 */
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;

namespace TalviNix.BL.Brink;

/// <summary>
/// The messages of the log as a table for printing: project, line number, time and message, in
/// the column order the log window shows. The messages are taken when the table is made.
/// </summary>
public class BLogboekTabel : IROTabel
{
    private const int c_Project = 0;
    private const int c_RegelNr = 1;
    private const int c_Tijd = 2;
    private const int c_Melding = 3;
    private const int c_AantalKolommen = 4;

    private readonly List<BLogboekRegel> m_Regels;
    /// <summary>
    /// Maps each display column number to a field constant; the identity order is the default.
    /// </summary>
    private int[] m_KolomVolgorde = { c_Project, c_RegelNr, c_Tijd, c_Melding };
    private int m_ProjectLen = 10;
    private int m_RegelNrLen = 5;
    private int m_TijdLen = 8;
    private int m_MeldingLen = 40;

    /// <summary>
    /// All messages of the log.
    /// </summary>
    public BLogboekTabel() : this(0, int.MaxValue)
    {
    }

    /// <summary>
    /// The messages of the log from an index on, at most <paramref name="aantal"/>.
    /// </summary>
    public BLogboekTabel(int index, int aantal)
    {
        List<BLogboekRegel> regels = IoC.Resolve<ILogboek>().Regels;
        // Clamps the start into 0..Count: with 10 messages, index -3 starts at 0 and index 50
        // gives an empty table. A negative aantal also gives no rows.
        index = Math.Min(Math.Max(index, 0), regels.Count);
        m_Regels = regels.Skip(index).Take(Math.Max(aantal, 0)).ToList();
    }

    public int _ProjectLen
    {
        set
        {
            // A negative length is ignored here and in the three setters below, and the previous
            // width is kept.
            if (value >= 0) m_ProjectLen = value;
        }
    }

    public int _RegelNrLen
    {
        set
        {
            if (value >= 0) m_RegelNrLen = value;
        }
    }

    public int _TijdLen
    {
        set
        {
            if (value >= 0) m_TijdLen = value;
        }
    }

    public int _MeldingLen
    {
        set
        {
            if (value >= 0) m_MeldingLen = value;
        }
    }

    /// <summary>
    /// The display position of each column (0..3, all different); other input keeps the order
    /// project, line, time, message.
    /// </summary>
    public void KolomVolgorde(int projectIndex, int regelNrIndex, int tijdIndex, int meldingIndex)
    {
        int[] posities = { projectIndex, regelNrIndex, tijdIndex, meldingIndex };
        if (posities.All(p => p >= 0 && p < c_AantalKolommen) && posities.Distinct().Count() == c_AantalKolommen)
        {
            m_KolomVolgorde = new int[c_AantalKolommen];
            for (int veld = 0; veld < c_AantalKolommen; veld++)
            {
                // Inverts the input: posities gives each field's display position, and the array
                // gives each position's field. Example: (2, 0, 1, 3) yields {1, 2, 0, 3}, so
                // column 0 shows the line, column 1 the time, column 2 the project and column 3
                // the message.
                m_KolomVolgorde[posities[veld]] = veld;
            }
        }
        else
        {
            // Positions that are out of range or repeated, such as (0, 0, 1, 2), reset the columns
            // to the default order rather than keep the earlier one.
            m_KolomVolgorde = new[] { c_Project, c_RegelNr, c_Tijd, c_Melding };
        }
    }

    /// <summary>
    /// A column outside 0..3 gives -1, which makes each switch below fall to its default case.
    /// </summary>
    private int Veld(int kolomNr) => kolomNr >= 0 && kolomNr < c_AantalKolommen ? m_KolomVolgorde[kolomNr] : -1;

    private BLogboekRegel? Regel(int rijNr) => rijNr >= 0 && rijNr < m_Regels.Count ? m_Regels[rijNr] : null;

    public string TabelSoort() => "log";

    public string TabelNaam() => "logboek";

    public int AantalKolommen() => c_AantalKolommen;

    public string KolomNaam(int kolomNr) => Veld(kolomNr) switch
    {
        c_Project => "Project",
        c_RegelNr => "Regel",
        c_Tijd => "Tijd",
        c_Melding => "Melding",
        _ => string.Empty
    };

    /// <summary>
    /// Returns the display position, not the field, so the answer follows the current column order;
    /// it returns -1 when no column has the name.
    /// </summary>
    public int KolomIndex(string kolomNaam)
    {
        for (int k = 0; k < c_AantalKolommen; k++)
        {
            if (KolomNaam(k) == kolomNaam)
            {
                return k;
            }
        }

        return -1;
    }

    public SDatatype KolomDatatype(int kolomNr) => Veld(kolomNr) switch
    {
        c_Project => new SDatatype(EDatatype.Tekst, m_ProjectLen),
        c_RegelNr => new SDatatype(EDatatype.Integer, m_RegelNrLen),
        c_Tijd => new SDatatype(EDatatype.Tekst, m_TijdLen),
        c_Melding => new SDatatype(EDatatype.Tekst, m_MeldingLen),
        _ => new SDatatype(EDatatype.Onbekend)
    };

    public bool KolomVergelijkbaar(int kolomNr) => false;

    public int AantalRijen() => m_Regels.Count;

    public char[] RijSoorten() => new[] { 'm' };

    public char RijSoort(int rijNr) => 'm';

    public string RijSoortNaam(char rijSoort) => "melding";

    public string VeldString(int kolomNr, int rijNr)
    {
        BLogboekRegel? regel = Regel(rijNr);
        if (regel == null)
        {
            return string.Empty;
        }

        return Veld(kolomNr) switch
        {
            c_Project => regel._Project,
            c_RegelNr => regel._RegelNummer > 0 ? regel._RegelNummer.ToString() : string.Empty,
            c_Tijd => regel._Tijdstip,
            c_Melding => regel._Melding,
            _ => string.Empty
        };
    }

    public bool VeldBoolean(int kolomNr, int rijNr) => false;

    /// <summary>
    /// The line number; a message without a line has no value.
    /// </summary>
    public int VeldInteger(int kolomNr, int rijNr, out bool geenWaarde)
    {
        BLogboekRegel? regel = Regel(rijNr);
        geenWaarde = regel == null || Veld(kolomNr) != c_RegelNr || regel._RegelNummer <= 0;
        return geenWaarde ? 0 : regel!._RegelNummer;
    }

    /// <summary>
    /// Delegates to VeldInteger, so only the line column ever has a numeric value.
    /// </summary>
    public double VeldDouble(int kolomNr, int rijNr, out bool geenWaarde)
    {
        return VeldInteger(kolomNr, rijNr, out geenWaarde);
    }

    public DateTime VeldDatum(int kolomNr, int rijNr, out bool geenWaarde)
    {
        // The time is given only as text through VeldString, so no cell has a date value.
        geenWaarde = true;
        return DateTime.MinValue;
    }
}
