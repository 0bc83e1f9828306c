namespace TalviNix.BL.Brink;

/// <summary>
/// An undoable change to a document. (Declared here by the brink area for its measurement sheet
/// commands; the model area owns this type.)
/// </summary>
public abstract class BOpdracht
{
}
