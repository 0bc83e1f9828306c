/*
 * Keeps the program's log messages in a list guarded by one lock object. Every public add or
 * insert builds a BLogboekRegel and ends in the private Invoegen; when the caller gives no project
 * or view, the current document and view fill them in. Invoegen drops the message while
 * BLogboekFilter.Onderdrukt is set. Every change to the list, clearing included, raises Versie, so
 * a reader can compare versions to see whether the list changed without copying it.
 */
namespace TalviNix.BL.Brink;

/// <summary>
/// The log of the program. While a <see cref="BLogboekFilter"/> is active that suppresses
/// messages, messages are not kept.
/// </summary>
public class BLogboek : ILogboek
{
    private readonly List<BLogboekRegel> m_Regels = new();
    private readonly object m_Slot = new();
    private string m_Document = string.Empty;
    private EViewKey m_ContextView;
    private int m_Versie;

    public int Aantal
    {
        get
        {
            lock (m_Slot)
            {
                return m_Regels.Count;
            }
        }
    }

    public int Versie => m_Versie;

    public List<BLogboekRegel> Regels
    {
        get
        {
            lock (m_Slot)
            {
                // Returns a new list built under the lock, so a caller can iterate it while other
                // threads keep adding messages.
                return m_Regels.ToList();
            }
        }
    }

    public string Document
    {
        set => m_Document = value ?? string.Empty;
    }

    public EViewKey ContextView
    {
        set => m_ContextView = value;
    }

    public void Toevoegen(string project, string melding) => Invoegen(-1, new BLogboekRegel(project, -1, melding, MaakContext(m_ContextView, -1)));

    public void Toevoegen(string project, int regelNummer, string melding) => Invoegen(-1, new BLogboekRegel(project, regelNummer, melding, MaakContext(m_ContextView, regelNummer)));

    public void Toevoegen(string project, string melding, EViewKey view) => Invoegen(-1, new BLogboekRegel(project, -1, melding, MaakContext(view, -1)));

    public void Toevoegen(string project, int regelNummer, string melding, BContext context) => Invoegen(-1, new BLogboekRegel(project, regelNummer, melding, context));

    /// <summary>
    /// Uses the current document as the project, where the other overloads take it from the caller.
    /// </summary>
    public void Invoegen(int index, string melding) => Invoegen(index, new BLogboekRegel(m_Document, -1, melding, MaakContext(m_ContextView, -1)));

    public void Invoegen(int index, string project, int regelNummer, string melding, EViewKey view) =>
        Invoegen(index, new BLogboekRegel(project, regelNummer, melding, MaakContext(view, regelNummer)));

    public void Leegmaken()
    {
        lock (m_Slot)
        {
            m_Regels.Clear();
            m_Versie++;
        }
    }

    private BContext MaakContext(EViewKey view, int regelNummer) => new(m_Document, view, regelNummer);

    /// <summary>
    /// Puts a message at an index (at the end for -1 or an index past the end).
    /// </summary>
    private void Invoegen(int index, BLogboekRegel regel)
    {
        // The filter is checked before the lock, so a suppressed message neither enters the list
        // nor raises the version.
        if (BLogboekFilter.Onderdrukt)
        {
            return;
        }

        lock (m_Slot)
        {
            // Example with 3 messages: -1 and 7 append, 3 inserts at the end through Insert, and 0
            // puts the message first.
            if (index < 0 || index > m_Regels.Count)
            {
                m_Regels.Add(regel);
            }
            else
            {
                m_Regels.Insert(index, regel);
            }

            m_Versie++;
        }
    }
}
