namespace TalviNix.Interfaces;

/// <summary>
/// The datatype of a table column. (Declared here by the brink area for its layouts; the contracts
/// area owns this type and supplies its members.)
/// </summary>
public struct SDatatype
{
    public SDatatype(EDatatype datatype, int lengte = 0)
    {
        _Datatype = datatype;
        _Lengte = lengte;
    }

    public EDatatype _Datatype { get; }

    /// <summary>The text length of the column; 0 when it has none.</summary>
    public int _Lengte { get; }

    /// <summary>
    /// True for numbers, amounts and percentages.
    /// </summary>
    public bool IsNumeriek() => _Datatype is EDatatype.Integer or EDatatype.Double;
}
