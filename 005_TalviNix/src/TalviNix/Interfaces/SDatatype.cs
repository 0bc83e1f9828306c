namespace TalviNix.Interfaces;

/// <summary>
/// The datatype of a table column. (Declared here by the brink area for its layouts; the contracts
/// area owns this type and supplies its members.)
/// </summary>
public struct SDatatype
{
    /// <summary>
    /// True for numbers, amounts and percentages.
    /// </summary>
    public bool IsNumeriek() => throw new NotImplementedException("SDatatype belongs to the contracts area");
}
