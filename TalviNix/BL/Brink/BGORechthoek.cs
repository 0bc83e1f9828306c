namespace TalviNix.BL.Brink;

/// <summary>
/// A rectangle given by two opposite corners.
/// </summary>
public class BGORechthoek : BGrafischObject
{
    public BGORechthoek(int grafischObjectId, double schaalX, double schaalY, List<BCoordinaat> coordinaten)
        : base(grafischObjectId, schaalX, schaalY, coordinaten, EMetingType.Rechthoek)
    {
    }

    public double _Oppervlakte { get; private set; }

    public double _Omtrek { get; private set; }

    /// <summary>
    /// Computes area and perimeter; false while the rectangle has fewer than two corners.
    /// </summary>
    public bool Rekenen()
    {
        if (_Coordinaten.Count < 2)
        {
            _Oppervlakte = _Omtrek = 0;
            return false;
        }

        BCoordinaat a = _Coordinaten[0];
        BCoordinaat b = _Coordinaten[_Coordinaten.Count - 1];
        double breedte = Math.Abs(b._X - a._X) * _SchaalX / 10000;
        double hoogte = Math.Abs(b._Y - a._Y) * _SchaalY / 10000;
        _Oppervlakte = breedte * hoogte;
        _Omtrek = 2 * (breedte + hoogte);
        return true;
    }
}
