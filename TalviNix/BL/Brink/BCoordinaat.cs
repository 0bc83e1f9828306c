namespace TalviNix.BL.Brink;

/// <summary>
/// A point of a graphic measurement object, in digitizer units.
/// </summary>
public class BCoordinaat
{
    public BCoordinaat(double x, double y)
    {
        _X = x;
        _Y = y;
    }

    public double _X { get; set; }

    public double _Y { get; set; }
}
