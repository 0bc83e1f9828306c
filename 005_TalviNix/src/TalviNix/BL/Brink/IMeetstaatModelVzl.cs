namespace TalviNix.BL.Brink;

/// <summary>
/// The measurement-sheet models of a document. (Declared by the model area for the estimate; the
/// brink area owns this type.)
/// </summary>
public interface IMeetstaatModelVzl
{
}
