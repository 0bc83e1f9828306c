namespace TalviNix.BL.Brink;

/// <summary>
/// Where something happened: document, view and row. (Declared here by the brink area for the
/// log; the model area owns this type.)
/// </summary>
public class BContext
{
    public BContext()
    {
    }

    public BContext(string document, EViewKey view, int regelNummer)
    {
        _Document = document;
        _View = view;
        _RegelNummer = regelNummer;
    }

    public string _Document { get; set; } = string.Empty;

    public EViewKey _View { get; set; }

    public int _RegelNummer { get; set; }
}
