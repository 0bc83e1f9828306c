using System.Globalization;

namespace TalviNix.Interfaces;

/// <summary>
/// The datatype of a table column: the kind of value (<see cref="EDatatype"/>), the length of a
/// text column (0: no limit) and, for a Double column, how its numbers are shown.
/// </summary>
public struct SDatatype
{
    public SDatatype(EDatatype datatype) : this(datatype, 0)
    {
    }

    public SDatatype(EDatatype datatype, int lengte) : this(datatype, lengte, EDoubleType.Normaal)
    {
    }

    public SDatatype(EDatatype datatype, int lengte, EDoubleType doubleType)
    {
        _Datatype = datatype;
        _Lengte = lengte;
        _DoubleType = doubleType;
    }

    public EDatatype _Datatype { get; }

    public int _Lengte { get; }

    public EDoubleType _DoubleType { get; }

    /// <summary>
    /// True for the columns that hold numbers (Integer and Double).
    /// </summary>
    public bool IsNumeriek() => _Datatype == EDatatype.Integer || _Datatype == EDatatype.Double;

    /// <summary>
    /// The datatype as the text a layout stores it in: kind, length and double type, separated
    /// by commas.
    /// </summary>
    public string MaakDla() => string.Join(",", ((int)_Datatype).ToString(CultureInfo.InvariantCulture),
        _Lengte.ToString(CultureInfo.InvariantCulture), ((int)_DoubleType).ToString(CultureInfo.InvariantCulture));

    /// <summary>
    /// The name of a kind of value (a control-code column is named after its kind).
    /// </summary>
    public static string AlsTekst(EDatatype datatype) => datatype.ToString();
}
