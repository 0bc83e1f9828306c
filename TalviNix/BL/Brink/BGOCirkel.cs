namespace TalviNix.BL.Brink;

/// <summary>
/// A circle given by its centre (first point) and a point on it (second point).
/// </summary>
public class BGOCirkel : BGrafischObject
{
    private double m_Straal;

    public BGOCirkel(int grafischObjectId, double schaalX, double schaalY, List<BCoordinaat> coordinaten)
        : base(grafischObjectId, schaalX, schaalY, coordinaten, EMetingType.Cirkel)
    {
    }

    /// <summary>
    /// Computes the radius from the points; false while the circle has fewer than two points.
    /// </summary>
    public bool Rekenen()
    {
        if (_Coordinaten.Count < 2)
        {
            m_Straal = 0;
            return false;
        }

        m_Straal = Afstand(_Coordinaten[0], _Coordinaten[1]);
        return true;
    }

    public double Oppervlakte() => Math.PI * m_Straal * m_Straal;

    public double Omtrek() => 2 * Math.PI * m_Straal;
}
