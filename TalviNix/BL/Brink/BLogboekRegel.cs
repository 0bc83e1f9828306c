using System.Globalization;

namespace TalviNix.BL.Brink;

/// <summary>
/// One message of the log: when, about which project and row, the text, and where it points to.
/// </summary>
public class BLogboekRegel
{
    public BLogboekRegel(string project, int regelNummer, string melding, BContext? context)
    {
        DateTime nu = DateTime.Now;
        _Project = project ?? string.Empty;
        _RegelNummer = regelNummer;
        _Melding = melding ?? string.Empty;
        _Context = context;
        _Tijdstip = nu.ToString("HH:mm:ss", CultureInfo.CurrentCulture);
        _Ticks = Environment.TickCount;
    }

    public string _Project { get; }

    /// <summary>
    /// The row the message is about; -1 for none.
    /// </summary>
    public int _RegelNummer { get; }

    public string _Melding { get; }

    public BContext? _Context { get; }

    public string _Tijdstip { get; }

    /// <summary>
    /// The moment of the message, to sort on.
    /// </summary>
    public int _Ticks { get; }
}
