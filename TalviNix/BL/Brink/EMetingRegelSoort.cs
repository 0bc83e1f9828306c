namespace TalviNix.BL.Brink;

/// <summary>
/// What a measurement is linked to: a budget line, an element, the remaining-cost line of a post,
/// or a row of a measurement sheet. Stored as its number.
/// </summary>
public enum EMetingRegelSoort
{
    StandaardRegel,
    ElementSoort,
    ResterendePost,
    Meetstaat
}
