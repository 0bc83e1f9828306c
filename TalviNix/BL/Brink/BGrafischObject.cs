using System.Globalization;

namespace TalviNix.BL.Brink;

/// <summary>
/// A figure measured with the digitizer: its points (in digitizer units) and the scales that turn
/// them into real sizes.
/// </summary>
public abstract class BGrafischObject
{
    protected BGrafischObject(int grafischObjectId, double schaalX, double schaalY, List<BCoordinaat> coordinaten, EMetingType metingType)
    {
        _GrafischObjectId = grafischObjectId;
        _SchaalX = schaalX;
        _SchaalY = schaalY;
        _Coordinaten = coordinaten ?? new List<BCoordinaat>();
        _MetingType = metingType;
    }

    public int _GrafischObjectId { get; }

    /// <summary>
    /// The scale: the real length times 10000 over the distance in digitizer units (BDigitSchaalDlg),
    /// so a distance times the scale over 10000 is the real length.
    /// </summary>
    public double _SchaalX { get; set; }

    public double _SchaalY { get; set; }

    public List<BCoordinaat> _Coordinaten { get; }

    public EMetingType _MetingType { get; set; }

    /// <summary>
    /// Set when a count (aantal) is finished; the estimate window then takes no value from it.
    /// </summary>
    public bool _AantalClosed { get; set; }

    /// <summary>
    /// Set when a polygon or line is closed (its last point joined to its first).
    /// </summary>
    public bool _Gesloten { get; set; }

    public virtual void ToevoegenCoordinaat(BCoordinaat coordinaat) => _Coordinaten.Add(coordinaat);

    public void ClearCoordinaat() => _Coordinaten.Clear();

    /// <summary>
    /// The real distance between two points.
    /// </summary>
    protected double Afstand(BCoordinaat a, BCoordinaat b)
    {
        double dx = (b._X - a._X) * _SchaalX / 10000;
        double dy = (b._Y - a._Y) * _SchaalY / 10000;
        return Math.Sqrt(dx * dx + dy * dy);
    }

    /// <summary>
    /// The length along the points, closed back to the first point when asked.
    /// </summary>
    protected double Lijnlengte(bool gesloten)
    {
        double lengte = 0;
        for (int i = 1; i < _Coordinaten.Count; i++)
        {
            lengte += Afstand(_Coordinaten[i - 1], _Coordinaten[i]);
        }

        if (gesloten && _Coordinaten.Count > 2)
        {
            lengte += Afstand(_Coordinaten[_Coordinaten.Count - 1], _Coordinaten[0]);
        }

        return lengte;
    }

    /// <summary>
    /// The real area of the polygon the points make.
    /// </summary>
    protected double Veelhoekoppervlak()
    {
        double som = 0;
        for (int i = 0; i < _Coordinaten.Count; i++)
        {
            BCoordinaat a = _Coordinaten[i];
            BCoordinaat b = _Coordinaten[(i + 1) % _Coordinaten.Count];
            som += a._X * b._Y - b._X * a._Y;
        }

        return Math.Abs(som) / 2 * (_SchaalX / 10000) * (_SchaalY / 10000);
    }

    /// <summary>
    /// The figure's data as stored text.
    /// </summary>
    internal virtual string Schrijven()
    {
        return string.Join(";", _Coordinaten.Select(c => c._X.ToString("R", CultureInfo.InvariantCulture) + " " + c._Y.ToString("R", CultureInfo.InvariantCulture)));
    }

    internal static List<BCoordinaat> LeesCoordinaten(string tekst)
    {
        var coordinaten = new List<BCoordinaat>();
        foreach (string punt in (tekst ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
        {
            string[] xy = punt.Split(' ');
            coordinaten.Add(new BCoordinaat(double.Parse(xy[0], CultureInfo.InvariantCulture), double.Parse(xy[1], CultureInfo.InvariantCulture)));
        }

        return coordinaten;
    }
}
