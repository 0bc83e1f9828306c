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

    /// <summary>
    /// The length the digitizer form adds to its running sum with each point: the newest segment,
    /// or, when the line is closed, the segment back to its first point.
    /// </summary>
    public double Lengte(ELijnstukMeting meting)
    {
        int n = _Coordinaten.Count;
        return n < 2 ? 0 : meting == ELijnstukMeting.Sluiten ? Afstand(_Coordinaten[n - 1], _Coordinaten[0]) : Afstand(_Coordinaten[n - 2], _Coordinaten[n - 1]);
    }

    public double Opp(ELijnstukMeting meting) => meting == ELijnstukMeting.Sluiten && _Coordinaten.Count > 2 ? Veelhoekoppervlak() : 0;
}
