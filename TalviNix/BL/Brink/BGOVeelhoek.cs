namespace TalviNix.BL.Brink;

/// <summary>
/// A polygon; with a height its result is a volume.
/// </summary>
public class BGOVeelhoek : BGrafischObject
{
    public BGOVeelhoek(int grafischObjectId, double schaalX, double schaalY, List<BCoordinaat> coordinaten)
        : base(grafischObjectId, schaalX, schaalY, coordinaten, EMetingType.Veelhoek)
    {
    }

    private double m_Hoogte;

    /// <summary>
    /// The height the area is multiplied with; 0 for none.
    /// </summary>
    public double _Hoogte
    {
        get => m_Hoogte;
        set
        {
            m_Hoogte = value;
            Update();
        }
    }

    /// <summary>
    /// The area, or the volume when a height is set.
    /// </summary>
    public double _Result { get; private set; }

    public double Oppervlakte() => _Coordinaten.Count < 3 ? 0 : Veelhoekoppervlak();

    public double Omtrek() => Lijnlengte(_Gesloten);

    public void Sluiten()
    {
        _Gesloten = true;
        Update();
    }

    public void Update()
    {
        double oppervlakte = Oppervlakte();
        _Result = _Hoogte != 0 ? oppervlakte * _Hoogte : oppervlakte;
    }
}
