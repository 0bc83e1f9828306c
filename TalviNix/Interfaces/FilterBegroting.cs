namespace TalviNix.Interfaces;

/// <summary>
/// Een map met het aantal begrotingen (of projecten) daarin dat aan een filter voldoet.
/// </summary>
public class FilterBegroting
{
    public string Naam { get; set; } = string.Empty;

    public string Pad { get; set; } = string.Empty;

    public int Aantal { get; set; }
}
