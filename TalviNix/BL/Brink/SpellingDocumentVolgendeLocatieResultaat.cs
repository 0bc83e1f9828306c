namespace TalviNix.BL.Brink;

/// <summary>
/// What moving to the next place to check the spelling of found: the next place, or the end of
/// the document (the place is set back to the first column of the last row).
/// </summary>
public enum SpellingDocumentVolgendeLocatieResultaat
{
    VolgendeLocatieIngesteld,
    EindelocatieIngesteld
}
