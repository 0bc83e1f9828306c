namespace TalviNix.BL.Brink;

/// <summary>
/// A measurement sheet of a document. (Declared by the model area for the estimate; the brink
/// area owns this type.)
/// </summary>
public class BMeetstaat
{
    public int _Id { get; set; }
}
