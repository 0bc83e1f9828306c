namespace TalviNix.BL.Brink;

/// <summary>
/// A line of segments, measured as the sum of its segments or closed into a figure.
/// </summary>
public class BGOLijnstuk : BGrafischObject
{
    public BGOLijnstuk(int grafischObjectId, ELijnstukType lijnstukType, double schaalX, double schaalY, List<BCoordinaat> coordinaten)
        : base(grafischObjectId, schaalX, schaalY, coordinaten, EMetingType.Lijnstuk)
    {
        _LijnstukType = lijnstukType;
    }

    public ELijnstukType _LijnstukType { get; }

    public void Sluiten() => _Gesloten = true;

    public double Lengte(ELijnstukMeting meting) => Lijnlengte(meting == ELijnstukMeting.Sluiten);

    public double Opp(ELijnstukMeting meting) => meting == ELijnstukMeting.Sluiten && _Coordinaten.Count > 2 ? Veelhoekoppervlak() : 0;
}
