namespace TalviNix.BL.Brink;

/// <summary>
/// A measurement behind the quantity of a line. (Declared by the model area for the lines; the
/// brink area owns this type.)
/// </summary>
public class BMeting
{
    public EMetingProvider _MetingProvider { get; set; }
}
