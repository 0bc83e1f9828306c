namespace TalviNix.BL.Brink;

/// <summary>
/// A link between a measurement and a line. (Declared by the model area for the estimate; the
/// brink area owns this type.)
/// </summary>
public class BMetingKoppeling
{
}
