namespace TalviNix.BL.Brink;

/// <summary>
/// A link between a measurement sheet and a line. (Declared by the model area for the estimate;
/// the brink area owns this type.)
/// </summary>
public class BMeetstaatKoppeling
{
    public int _Id { get; set; }

    /// <summary>Id of the measurement sheet.</summary>
    public int _MstId { get; set; }

    public bool _Verwijderd { get; set; }
}
