namespace TalviNix.BL.Brink;

/// <summary>
/// Where a change was made: document, view, line number and (for lines with parts) an extra
/// number and letter. A command keeps it so undo and redo can show that place again.
/// </summary>
public class BContext
{
    public BContext()
    {
        _Document = string.Empty;
        _View = EViewKey.Geen;
        _RegelNummer = -1;
        _ExtraNummer = -1;
    }

    public BContext(string document) : this()
    {
        _Document = document ?? string.Empty;
    }

    public BContext(string document, EViewKey view, int regelNummer) : this(document)
    {
        _View = view;
        _RegelNummer = regelNummer;
    }

    public BContext(BContext bron)
    {
        _Document = bron._Document;
        _View = bron._View;
        _RegelNummer = bron._RegelNummer;
        _ExtraNummer = bron._ExtraNummer;
        _ExtraLetter = bron._ExtraLetter;
    }

    public string _Document { get; set; }

    public bool _HeeftDocument => !string.IsNullOrEmpty(_Document);

    public EViewKey _View { get; set; }

    public int _RegelNummer { get; set; }

    public int _ExtraNummer { get; set; }

    public char _ExtraLetter { get; set; }

    public override string ToString() => $"{_Document} {_View} {_RegelNummer}";
}
