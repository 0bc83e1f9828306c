namespace TalviNix.BL.Brink;

/// <summary>
/// What moving to the next place to check the spelling of found.
/// </summary>
public enum SpellingDocumentVolgendeLocatieResultaat
{
    VolgendeLocatieIngesteld,
    EindelocatieIngesteld,
    Einde
}
