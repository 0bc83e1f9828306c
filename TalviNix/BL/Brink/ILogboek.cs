namespace TalviNix.BL.Brink;

/// <summary>
/// The log of messages the user sees (warnings while reading, computing, printing): they are kept
/// per document and can point back to where they happened.
/// </summary>
public interface ILogboek
{
    /// <summary>
    /// The number of messages.
    /// </summary>
    int Aantal { get; }

    /// <summary>
    /// Goes up with every change, so a window can see it must refresh.
    /// </summary>
    int Versie { get; }

    List<BLogboekRegel> Regels { get; }

    /// <summary>
    /// The document (location) new messages belong to.
    /// </summary>
    string Document { set; }

    /// <summary>
    /// The view new messages point to.
    /// </summary>
    EViewKey ContextView { set; }

    void Toevoegen(string project, string melding);

    void Toevoegen(string project, int regelNummer, string melding);

    void Toevoegen(string project, string melding, EViewKey view);

    void Toevoegen(string project, int regelNummer, string melding, BContext context);

    void Invoegen(int index, string melding);

    void Invoegen(int index, string project, int regelNummer, string melding, EViewKey view);

    void Leegmaken();
}
