namespace TalviNix.UI.Misc;

/// <summary>
/// A row the search window found: its row number, code and description and the text in which the
/// search term was found.
/// </summary>
public class GevondenItem
{
    public GevondenItem(int rijNr, string code, string omschrijving, string gevonden)
    {
        RijNr = rijNr;
        Code = code;
        Omschrijving = omschrijving;
        Gevonden = gevonden;
    }

    public int RijNr { get; }

    public string Code { get; }

    public string Omschrijving { get; }

    public string Gevonden { get; }
}
