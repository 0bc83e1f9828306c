namespace TalviNix.Data.Interfaces;

/// <summary>
/// Het antwoord op de vraag of een bestand geopend kan worden, en zo niet, waarom niet.
/// </summary>
public class BestandOpenenWelNietMogelijk
{
    public bool KanOpenen { get; set; } = true;

    public bool AlleenLezen { get; set; }

    /// <summary>
    /// Het bestand is door de huidige gebruiker nog vastgehouden en kan worden vrijgegeven.
    /// </summary>
    public bool KanVrijgeven { get; set; }

    public string? Melding { get; set; }
}
