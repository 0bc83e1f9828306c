namespace TalviNix.BL.Brink;

/// <summary>
/// A count: every point marks one item.
/// </summary>
public class BGOAantal : BGrafischObject
{
    public BGOAantal(int grafischObjectId, double schaalX, double schaalY, List<BCoordinaat> coordinaten)
        : base(grafischObjectId, schaalX, schaalY, coordinaten, EMetingType.Aantal)
    {
    }

    public int Aantal() => _Coordinaten.Count;
}
